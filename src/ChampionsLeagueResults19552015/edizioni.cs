/*
 * Row model that sqlite-net fills from query results by matching column names to property names.
 */
using SQLite;

namespace ChampionsLeagueResults19552015
{
	public class edizioni
	{

		/// <summary>
		/// Sets only the two years; the other properties keep their defaults.
		/// </summary>
		public edizioni(string da,string a)
		{
			this.da_anno = da;
			this.a_anno = a;
		}
		/// <summary>
		/// sqlite-net's QueryAsync&lt;T&gt; needs a parameterless constructor to create rows.
		/// </summary>
		public edizioni()
		{
			
		}
	

		public int id_edizione {get;set;}
		/// <summary>
		/// After getEdizioni this holds the combined range, such as "1955-1956", not a single year.
		/// </summary>
		public string da_anno{ get; set;}
		public string a_anno{ get; set;}
		public string vincitore{ get; set;}
		public string num{ get; set;}




	}
}
