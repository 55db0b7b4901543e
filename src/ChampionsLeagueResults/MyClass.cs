/*
 * An empty public class with no members or behaviour of its own.
 */
namespace ChampionsLeagueResults
{
	public class MyClass
	{
	}
}
