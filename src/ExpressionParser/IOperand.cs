namespace ExpressionParser
{
    /// <summary>
    /// Value that the operators take and give back.
    /// </summary>
    public interface IOperand
    {
    }
}
