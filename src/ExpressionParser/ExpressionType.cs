using System;

namespace ExpressionParser
{
/// <summary>
/// Identifies the type of expression.
/// </summary>
[Flags] public enum ExpressionType
{
	ET_ARITHMETIC = 1 << 0,
	ET_COMPARISON = 1 << 1,
	ET_LOGICAL = 1 << 2
};
}
