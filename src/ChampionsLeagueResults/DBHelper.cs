/*
 * Gives the app access to a SQLite database that ships as an app asset. On first use the asset is
 * copied into the app's personal folder, and an async sqlite-net connection to that copy is opened
 * once in the constructor. The async query methods share that connection and map each row onto a
 * model class by column name, so every SQL alias must match a property name. GetValues and
 * insertDB instead open their own Mono.Data.Sqlite connections for the length of one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;

using Android.App;
using Android.Content;
using System.Data;
using Mono.Data.Sqlite;
using SQLite;
using ChampionsLeagueResults19552015;

namespace ChampionsLeagueResults
{
	public class DBHelper
	{
		/// <summary>
		/// Shared by every async query method below; created in the constructor, so the database
		/// copy exists before any query runs.
		/// </summary>
		SQLiteAsyncConnection sqlConnection;

		public DBHelper(){

			sqlConnection =new SQLiteAsyncConnection(CopyDatabase("champions_league.sqlite"), false);

		}


		/// <summary>
		/// Builds the same path CopyDatabase returns, but copies nothing.
		/// </summary>
		public string GetPath(){

			string documentsPath =System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			string dbPath = System.IO.Path.Combine (documentsPath, "champions_league.sqlite");


			return dbPath;

		}
		public void createDB()
		{
			string documentsPath =System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

			try
			{
				string connectionString=string.Format("Data Source={0};Version=3;",documentsPath+"champions_league.sqlite");
			}
			catch (Exception e)
			{
				
			}
			finally
			{
				string connectionString=string.Format("Data Source={0};Version=3;",documentsPath+"champions_league.sqlite");
				using (var connection=new SqliteConnection(connectionString))
				{
				}
			}


		}
		/// <summary>
		/// Writes to a separate file, Database1.db, not to the copied champions_league.sqlite; a
		/// null d1 is stored as an empty string and d2 as its ToString text.
		/// </summary>
		public void insertDB(string d1,double d2)
		{
			string documentsPath =System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

			string connectionString=string.Format("Data Source={0};Version=3;",System.IO.Path.Combine(documentsPath, "Database1.db"));
			using (var connection=new SqliteConnection(connectionString))
			{
				connection.Open();

				using (var command=connection.CreateCommand())
				{
					command.CommandText="INSERT INTO Table1 (field_1, field_2) VALUES(@d1,@d2)";
					command.Parameters.AddWithValue("@d1", d1 ?? string.Empty);
					command.Parameters.AddWithValue("@d2", d2.ToString());
					command.CommandType=CommandType.Text;
					command.ExecuteNonQuery();
					connection.Close();
				}			
			}

		}


		/// <summary>
		/// The copy happens only when the target file is absent, so an existing copy is kept as it
		/// is even if the bundled asset differs.
		/// </summary>
		public string  CopyDatabase(string dbName)
		{
			var assets = Android.App.Application.Context.Assets;
			var dbPath = System.IO.Path.Combine(
				System.Environment.GetFolderPath(
					System.Environment.SpecialFolder.Personal),
				dbName);

			if (!File.Exists(dbPath))
			{
				using (BinaryReader br = new BinaryReader(assets.Open(dbName)))
				{
					using (BinaryWriter bw = new BinaryWriter(new FileStream(dbPath, FileMode.Create)))
					{
						byte[] buffer = new byte[2048];
						int length = 0;
						// Read returns 0 at the end of the asset stream, which ends the loop; each
						// pass writes only the bytes just read (up to 2048).
						while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
						{
							bw.Write(buffer, 0, length);
						}
					}
				}
			}
			return dbPath;


		}

		/// <summary>
		/// Returns one line per edizioni row, made from the columns at index 1 and 2; with no rows
		/// the result is an empty string.
		/// </summary>
		public string GetValues()
		{

			string dbPath =CopyDatabase("champions_league.sqlite");				
			string connectionString=string.Format("Data Source={0};Version=3;",dbPath);

			using (SqliteConnection cnn = new SqliteConnection(connectionString))
			{
				cnn.Open();

			using (var command = cnn.CreateCommand())
			{
					command.CommandText="SELECT * FROM edizioni";
					command.CommandType=CommandType.Text;
					using var reader = command.ExecuteReader();
					string resultstring = string.Empty;

					     while (reader.Read())
					{
					// Prepending string.Empty forces a string conversion, so a DBNull value
					// becomes empty text.
					var field1 = string.Empty + reader.GetValue(1);
					var field2 = string.Empty+reader.GetValue(2);
								
					resultstring = resultstring + "field1=" + field1 + ", field2=" + field2 + "\n";
					}

					cnn.Close();
					return resultstring ;


			}
		}
		}
		/// <summary>
		/// Inner join on the winner, so an edition with no matching squadre row is dropped. da_anno
		/// is overwritten with the year range (1955 and 1956 give "1955-1956") and num is bracketed
		/// (1 gives "[1]"). Newest editions come first.
		/// </summary>
		public async Task<List<edizioni>> getEdizioni() {

			

			return await sqlConnection.QueryAsync<edizioni>(
		           @"select e.id_edizione,e.da_anno || '-' || e.a_anno as da_anno,'['||e.num || ']' as num, s.nome as vincitore from edizioni e,squadre s where e.id_vincitore=s.id_squadra order by e.da_anno desc");

		}

		public async Task<List<turni>> getTurni(int idEdizione) {

			// sqlite-net translates the Where lambda into SQL against the turni table.
			return await sqlConnection.Table<ChampionsLeagueResults19552015.turni>().Where(ed=>ed.id_edizione==idEdizione).ToListAsync();

		}

		public async Task<List<v_risultati>> getRisultatiTurno(int idTurno) {

			// The single ? is bound to idTurno. risultato joins the two scores, so 2 and 1 give
			// "2-1".
			return await sqlConnection.QueryAsync<v_risultati>(
				"select "
				+"r.id AS id,"
				+"sc.nome AS sc,"
				+"sf.nome AS sf,"
				+"r.punteggio_c AS punteggio_c,"
				+"r.punteggio_f AS punteggio_f, "
				+"r.punteggio_c || '-' || r.punteggio_f as risultato "
				+"from edizioni e, turni t,squadre sc,squadre sf,risultati r "
				+"where e.id_edizione = t.id_edizione and t.id = r.id_turno and r.id_squadra_c = sc.id_squadra and r.id_squadra_f = sf.id_squadra "
				+"and t.id=? order by e.id_edizione,t.ordinamento,r.id", idTurno
			);



		}


		public async Task<List<classifica>> getClassificaTurno(int idTurno)	{

		 // Rows are grouped by team name and ordered by points, then by goal difference gf minus
		 // gs.
		 return await sqlConnection.QueryAsync<classifica>("select s.nome as squadra,sum(c.pti) as pti,sum(c.v) as v,sum(c.n) as n,sum(c.p) as p,  sum(c.gf) as gf, sum(c.gs) as gs from classifiche_gironi c,squadre s where c.id_squadra=s.id_squadra and c.id_turno=? group by s.nome order by sum(c.pti) desc, sum(c.gf-c.gs) desc", idTurno);


		}

		public async Task<List<squadra>> getSquadre()
		{

			return await sqlConnection.QueryAsync<squadra>("select s.nome from squadre s order by s.nome");


		}

		public async Task<List<ConsuntivoScontriDiretti>> getConsuntivoScontriDiretti(string sq1,string sq2) {

			// Both subqueries count from sq1's side. The second covers matches where sq1 is sf, so
			// it swaps the win/loss tests and the gf/gs columns. The parameters sq1, sq2, sq2, sq1
			// fill the four ? in that order. For example, a 2-1 win as sc plus a 0-0 draw as sf
			// gives v=1, n=1, p=0, gf=2, gs=1. Sq1 and Sq2 hold the literals '1' and '2', not team
			// names.
			return await sqlConnection.QueryAsync<ChampionsLeagueResults19552015.ConsuntivoScontriDiretti>(
				"select '1' as Sq1, '2' as Sq2, sum(v) as v,sum(n) as n,sum(p) as p, sum(gf) as gf, sum(gs) as gs "
				+" from (select sum(case when punteggio_c>punteggio_f then 1 else 0 end) as v, sum(case when punteggio_c=punteggio_f then 1 else 0 end) as n, sum(case when punteggio_c<punteggio_f then 1 else 0 end) as p, sum(punteggio_c) as gf, sum(punteggio_f) as gs " 
				+" from v_risultati where sc=? and sf=? " 
				+" union all "
				+" select  sum(case when punteggio_c<punteggio_f then 1 else 0 end), sum(case when punteggio_c=punteggio_f then 1 else 0 end), sum(case when punteggio_c>punteggio_f then 1 else 0 end), sum(punteggio_f), sum(punteggio_c) " 
				+" from v_risultati where sc=? and sf=? " 
				+" ) as g "
				, new object[] { sq1, sq2, sq2, sq1 }
			);


		}
		public async Task<List<v_risultati>> getScontriDiretti(string sq1 ,string sq2) {

			// Lists matches in either home/away order, oldest first; edizione is built like
			// "1955-1956".
			return await sqlConnection.QueryAsync<v_risultati>(
				@"select da_anno||'-'||a_anno as edizione,sc,sf,punteggio_c,punteggio_f,punteggio_c || '-'|| punteggio_f as risultato "
				+"from v_risultati  "
				+"where (sc=? and sf=?) or (sc=? and sf=?) order by da_anno", new object[] {sq1,sq2,sq2,sq1}
		);

		}



	}

}
