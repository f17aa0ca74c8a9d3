namespace ExpressionParser
{
    /// <summary>
    /// Logical operations to apply to an operand.
    /// </summary>
    public interface ILogicalOperations
    {
        /// <summary>
        /// Perform the or operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand OR(IOperand rhs);

        /// <summary>
        /// Perform the and operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand AND(IOperand rhs);
    }
}
