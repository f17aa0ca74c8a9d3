namespace ExpressionParser
{
    /// <summary>
    /// Binary operator that combines two operands into a new one.
    /// </summary>
    public interface IOperator
    {
        /// <summary>
        /// Evaluate the operator using 2 operands.
        /// </summary>
        IOperand Eval(IOperand lhs, IOperand rhs);
    }
}
