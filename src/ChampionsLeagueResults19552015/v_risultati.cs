/*
 * Row model for match results. Each query fills only the columns it selects, so edizione is set
 * only by getScontriDiretti, and properties a query does not select keep their defaults.
 */
using SQLite;

namespace ChampionsLeagueResults19552015
{
	public partial class v_risultati
	{
		public v_risultati()
		{
		}
		public string sc { get; set;}
		public string sf { get; set;}
		public int punteggio_c { get; set;}
		public int punteggio_f { get; set;}
		public string risultato { get; set;}
		public int id_turno { get; set;}
		public int id_edizione { get; set;}
		public string edizione { get; set;}
	}

}
