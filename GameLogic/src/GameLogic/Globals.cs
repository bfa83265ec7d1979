/*
 * Declares Globals as an empty public class with no members.
 */
namespace GameLogic
{
	public class Globals
	{
	}
}
