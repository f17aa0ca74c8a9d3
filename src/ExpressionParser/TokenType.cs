namespace ExpressionParser
{
	/// <summary>
	/// Identifies the type of token encountered in the infix expression.
	/// </summary>
	public enum TokenType
	{
		TT_OPERATOR,
		TT_OPERAND,
	};
}
