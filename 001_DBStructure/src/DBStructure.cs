/*
 * Defines five ordered levels, numbered 0 (Lowest) through 4 (Highest).
 */
namespace Levels
{
	public enum Level
	{
		Lowest = 0,
		Low = 1,
		Medium = 2,
		High = 3,
		Highest = 4
	}
}
