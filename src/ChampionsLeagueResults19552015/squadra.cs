/*
 * Wraps a single team name string, nome, which defaults to null.
 */
namespace ChampionsLeagueResults19552015
{
    public class squadra
    {
        public string nome { get; set; }
    }

}
