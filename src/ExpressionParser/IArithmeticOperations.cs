namespace ExpressionParser
{
    /// <summary>
    /// Arithmetic operations to apply to an operand.
    /// </summary>
    public interface IArithmeticOperations
    {
        /// <summary>
        /// Perform the addition operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand Plus(IOperand rhs);

        /// <summary>
        /// Perform the subtraction operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand Minus(IOperand rhs);

        /// <summary>
        /// Perform the multiplication operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand Multiply(IOperand rhs);

        /// <summary>
        /// Perform the division operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand Divide(IOperand rhs);

        /// <summary>
        /// Perform the modulo operation using this as the left operand, and the other as the right.
        /// </summary>
        IOperand Modulo(IOperand rhs);
    }
}
