/*
 * Lists the ways conditions can be joined, with NONE as the zero default.
 */
namespace Ionic
{
	internal enum LogicalConjunction
	{
		NONE,
		AND,
		OR,
		XOR
	}
}
