/*
 * Row model for the turni table, read through sqlite-net's Table<turni>().
 */
using SQLite;

namespace ChampionsLeagueResults19552015
{
	public class turni
	{
		public turni()
		{
		}

		public int id { get; set;}
		public string ds_turno { get; set;}
		public int id_edizione { get; set;}
		public string formula{ get; set;}
		public int id_gironi{ get; set;}

	}

}
