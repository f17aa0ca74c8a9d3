using System;

namespace ExpressionParser
{
    /// <summary>
    /// Comparison operations to apply to an operand.
    /// </summary>
    public interface IComparisonOperations
    {
        /// <summary>
        /// Perform the equality operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand EqualTo(IOperand rhs);

        /// <summary>
        /// Perform the non-equality operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand NotEqualTo(IOperand rhs);

        /// <summary>
        /// Perform the lessThan operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand LessThan(IOperand rhs);

        /// <summary>
        /// Perform the lessThanOrEqualTo operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand LessThanOrEqualTo(IOperand rhs);

        /// <summary>
        /// Perform the greaterThan operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand GreaterThan(IOperand rhs);
        
        /// <summary>
        /// Perform the greaterThanOrEqualTo operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand GreaterThanOrEqualTo(IOperand rhs);
    }
}
