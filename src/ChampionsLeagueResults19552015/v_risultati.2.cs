using SQLite;

namespace ChampionsLeagueResults19552015
{
    public class v_risultati
    {
        public string firstL { get; set; }
        public string secondL { get; set; }
        public string edizione { get; set; }
        public string sf { get; set; }
        public string subgol { get; set; }
        public string gol { get; set; } 
        public string sc { get; set; }
        public string risultato { get; set; }
        public int ord { get; set; }


    }
}
