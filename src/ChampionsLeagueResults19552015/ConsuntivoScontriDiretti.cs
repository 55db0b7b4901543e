/*
 * Holds a pair of team names with five integer counts. The parameterless constructor leaves the
 * strings null and the counts at zero, while the full one sets all seven properties in signature
 * order.
 */
namespace ChampionsLeagueResults19552015
{
    public class ConsuntivoScontriDiretti
    {
        public ConsuntivoScontriDiretti()
        {
        }
        public ConsuntivoScontriDiretti(string sq1, string sq2, int v, int n, int p, int gf, int gs)
        { 
            this.Sq1 = sq1;
            this.Sq2 = sq2;
            this.v = v;
            this.n = n;
            this.p = p;
            this.gf = gf;
            this.gs = gs;
        }

        public string Sq1 { get; set; }
        public string Sq2 { get; set; }
        public int v { get; set; }
        public int n { get; set; }
        public int p { get; set; }
        public int gf { get; set; }
        public int gs { get; set; }

    }
}
