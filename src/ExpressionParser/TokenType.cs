namespace ExpressionParser
{
	/// <summary>
	/// Identifies the type of token encountered in the infix expression.
	/// </summary>
	public enum TokenType
	{
		/// <summary>
		/// Every token is either an operator or an operand.
		/// </summary>
		TT_OPERATOR,
		TT_OPERAND,
	};
}
