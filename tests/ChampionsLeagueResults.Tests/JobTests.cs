/*
 * Drives the app end to end through the stubbed Android host, one xUnit test per job. Each test
 * reaches a screen as a user would: it taps a list row, picks a menu item, selects a tab or pager
 * page, or starts an activity by name with extras. It then reads the rows that the list adapters
 * build. Every action goes through Host.Run, so posted continuations and pending async void work
 * have finished before any assertion reads a view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Gms.Ads;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using ChampionsLeagueResults19552015;
using Xunit;

namespace ChampionsLeagueResults.Tests
{
	/// <summary>One test a job, each starting the app as the device does, with a fresh files folder.</summary>
	public class JobTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, and on Unix .NET takes SpecialFolder.Personal
		/// from $HOME/Documents once it exists. Each test therefore works on its own copy of what
		/// the app keeps there, such as the database that the search test writes to.
		/// </summary>
		public JobTests ()
		{
			var home = Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
			Directory.CreateDirectory (Path.Combine (home, "Documents"));
			Environment.SetEnvironmentVariable ("HOME", home);
			Host.Launch (typeof (Resource).Assembly);
		}

		/// <summary>
		/// Rows are built by calling GetView with no convertView, so each is a fresh view made from
		/// the adapter's data, not a view taken from the list. This throws if the top screen has no
		/// view with that id.
		/// </summary>
		static List<View> Rows (int listId)
		{
			var list = Host.Top.FindViewById<ListView> (listId);
			return Enumerable.Range (0, list.Adapter.Count).Select (i => list.Adapter.GetView (i, null, list)).ToList ();
		}

		static string Text (View view, int id) => view.FindViewById<TextView> (id).Text;

		/// <summary>
		/// The position is also passed as the row id. The class name is read after the looper is
		/// idle, so a tap that opens a screen reports the new activity and any other tap reports
		/// the current one.
		/// </summary>
		static string Tap (int listId, int position)
		{
			Host.Run (() => Host.Top.FindViewById<ListView> (listId).PerformItemClick (null, position, position));
			return Host.Top.GetType ().Name;
		}

		[Fact]
		public void EditionsListShowsNewestFirstWithWinnerTitleAndLogo ()
		{
			var rows = Rows (Resource.Id.listView_edizioni);

			Assert.Equal (new[] { "2014-2015", "1957-1958", "1955-1956" }, rows.Select (r => Text (r, Resource.Id.da_anno)));
			Assert.Equal ("Real Madrid", Text (rows [1], Resource.Id.vincitore));
			Assert.Equal ("[3]", Text (rows [1], Resource.Id.num));
			Assert.Equal ("barcelona", rows [0].FindViewById<ImageView> (Resource.Id.logo).Drawable.ToString ());
			// The stub AdView only records its request, so a non-null Request means LoadAd was
			// called.
			Assert.NotNull (Host.Top.FindViewById<AdView> (Resource.Id.adView).Request);
		}

		[Fact]
		public void EditionScreenHasATabAPageEachAndKeepsThemInStep ()
		{
			Assert.Equal ("EdizioneActivity", Tap (Resource.Id.listView_edizioni, 0));
			var bar = ((ActionBarActivity) Host.Top).SupportActionBar;
			var pager = Host.Top.FindViewById<ViewPager> (Resource.Id.viewpager);
			Assert.Equal ("2014-2015", bar.Title);
			Assert.Equal (ActionBar.NavigationModeTabs, bar.NavigationMode);
			// AddViewPage gives every page passed in one call the same tab name, and tab i is page
			// i, so the pages come as two Classifica pages, then one Finale page.
			Assert.Equal (new[] { "Classifica", "Classifica", "Finale" }, Enumerable.Range (0, bar.TabCount).Select (i => bar.GetTabAt (i).Text));
			Assert.Equal (12, Rows (Resource.Id.listView1).Count);
			// The stub pager holds only its current page as a child, so a view on another page
			// cannot be found.
			Assert.Null (Host.Top.FindViewById (Resource.Id.listView2));

			Host.Run (() => bar.SetSelectedNavigationItem (1));
			// This checks that selecting a tab moves the pager. The swipe below checks the
			// opposite direction, through the listener that AddViewPage registers.
			Assert.Equal (1, pager.CurrentItem);
			// Page 1's layout holds listView1 as well as listView2, so the first list still reads
			// 12 rows here.
			Assert.Equal (12, Rows (Resource.Id.listView1).Count);
			var table = Rows (Resource.Id.listView2);
			Assert.Equal (new[] { "Barcelona", "Paris Saint-Germain", "Ajax", "APOEL" }, table.Select (r => Text (r, Resource.Id.tblSq)));
			Assert.Equal ("15", Text (table [0], Resource.Id.tblPti));

			Host.Run (() => pager.SetCurrentItem (2, true));
			Assert.Equal (2, bar.SelectedNavigationIndex);
			var final = Assert.Single (Rows (Resource.Id.listView1));
			Assert.Equal ("Juventus 1-3 Barcelona", string.Join (" ", new[] { Resource.Id.txtSqC, Resource.Id.txtRisultato, Resource.Id.txtSqF }.Select (id => Text (final, id))));
		}

		[Fact]
		public void SearchShowsBothTeamsRecordsAndTheirMatches ()
		{
			var main = Host.Top;
			Host.Run (() => main.OnOptionsItemSelected (main.OptionsMenu.GetItem (0)));
			var search = Host.Top;
			var sq1 = search.FindViewById<AutoCompleteTextView> (Resource.Id.acsquadra1);
			var sq2 = search.FindViewById<AutoCompleteTextView> (Resource.Id.acsquadra2);
			Assert.Equal (9, sq1.Adapter.Count);
			Assert.Contains ("Juventus", Enumerable.Range (0, sq2.Adapter.Count).Select (sq2.Adapter.GetItem));
			var figures = new[] { Resource.Id.v1Text, Resource.Id.n1Text, Resource.Id.p1Text, Resource.Id.gf1Text, Resource.Id.gs1Text,
				Resource.Id.v2Text, Resource.Id.n2Text, Resource.Id.p2Text, Resource.Id.gf2Text, Resource.Id.gs2Text };
			string Search (string team1, string team2)
			{
				Host.Run (() => {
					sq1.Text = team1;
					sq2.Text = team2;
					search.FindViewById<Button> (Resource.Id.button1).PerformClick ();
				});
				// The ten figures are team 1's five followed by team 2's five, read from the whole
				// content view.
				return string.Join (" ", figures.Select (id => Text (search.ContentView, id)));
			}

			// Milan's figures mirror those of Real Madrid: 1W 2L against 2W 1L, and 6 for and 8
			// against versus 8 and 6. Only the matches between the two teams are counted.
			Assert.Equal ("2W 0N 1L 8 6 1W 0N 2L 6 8", Search ("Real Madrid", "Milan"));
			Assert.Equal (new[] { "1955-1956", "1955-1956", "1957-1958" }, Rows (Resource.Id.searchListView).Select (r => Text (r, Resource.Id.txtAnno)));

			// A team with no matches gives zeros on both sides, even for Milan, which had figures
			// against Real Madrid.
			Assert.Equal ("0W 0N 0L 0 0 0W 0N 0L 0 0", Search ("Nobody", "Milan"));
			Assert.Empty (Rows (Resource.Id.searchListView));

			// A return leg won by the same score: both halves of the figures are the same row.
			using (var db = new SQLite.SQLiteConnection (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), "champions_league.sqlite")))
				db.Execute ("insert into risultati values (?, ?, ?, ?, ?, ?)", 20, 6, 5, 9, 3, 1);
			Assert.Equal ("2W 0N 0L 6 2 0W 0N 2L 2 6", Search ("Barcelona", "Juventus"));
		}

		[Fact]
		public void RoundsListOpensARoundsResults ()
		{
			// The extras are passed as a calling screen would put them: the edition as a string
			// and its id as an int.
			var rounds = Host.Start ("Activity2", ("edizione", "1955-1956"), ("id_edizione", 1));
			Assert.Equal ("1955-1956", rounds.Title);
			Assert.Equal (new[] { "Quarti di finale", "Semifinali", "Finale" }, Rows (Resource.Id.listView1).Select (r => Text (r, Resource.Id.TxtTurno)));

			Assert.Equal ("RisultatiTurnoActivity", Tap (Resource.Id.listView1, 1));
			Assert.Equal ("Semifinali", Host.Top.Title);
			Assert.Equal (new[] { "Real Madrid", "Milan" }, Rows (Resource.Id.listView1).Select (r => Text (r, Resource.Id.txtSqC)));
			var button = Host.Top.FindViewById<Button> (Resource.Id.myButton);
			Host.Run (() => button.PerformClick ());
			Host.Run (() => button.PerformClick ());
			Assert.Equal ("1 clicks!", button.Text);
		}

		[Fact]
		public void ResultsHaveASeparatorAfterEverySecondRowOnlyWhereAsked ()
		{
			var risultati = Enumerable.Range (0, 4).Select (i => new v_risultati { sc = "A", sf = "B", risultato = "1-0" }).ToList ();
			// Each row root has one child of its own, so ChildCount minus 1 counts the separators
			// that GetView added.
			int Separators (int separatore, int position) =>
				((ViewGroup) new RisultatiTurnoAdapter (Host.Top, risultati, separatore).GetView (position, null, null)).ChildCount - 1;

			// With separatore 1, only odd positions (1 and 3) get a separator. With 0, no position
			// gets one.
			Assert.Equal (new[] { 0, 1, 0, 1 }, Enumerable.Range (0, 4).Select (i => Separators (1, i)));
			Assert.Equal (new[] { 0, 0, 0, 0 }, Enumerable.Range (0, 4).Select (i => Separators (0, i)));

			// A row reused from an odd position keeps no separator at an even one, and gets no second.
			var adapter = new RisultatiTurnoAdapter (Host.Top, risultati, 1);
			var row = adapter.GetView (1, null, null);
			// The same row object is passed both times, so each call sees the children that the
			// previous call left.
			Assert.Equal (1, ((ViewGroup) adapter.GetView (2, row, null)).ChildCount);
			Assert.Equal (2, ((ViewGroup) adapter.GetView (3, row, null)).ChildCount);
		}
	}
}
