/*
 * Extends the partial v_risultati class with four settable string properties and one int, ord.
 */
using SQLite;

namespace ChampionsLeagueResults19552015
{
    public partial class v_risultati
    {
        public string firstL { get; set; }
        public string secondL { get; set; }
        public string subgol { get; set; }
        public string gol { get; set; } 
        public int ord { get; set; }


    }
}
