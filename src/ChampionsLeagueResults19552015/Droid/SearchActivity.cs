/*
 * Compares two teams head to head. Both autocomplete boxes are filled with every team name. A
 * button click loads the pair's summary totals and their list of matches. The second team's
 * figures mirror the first team's row, with wins and losses swapped and goals for and against
 * swapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using ChampionsLeagueResults;

namespace ChampionsLeagueResults19552015.Droid
{
	[Activity(Label = "SearchActivity", ParentActivity = typeof(ChampionsLeagueResults.Droid.MainActivity), ScreenOrientation = ScreenOrientation.Portrait)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "MainActivity")]
	public class SearchActivity : ActionBarActivity
	{

		List<squadra> squadre;
		AutoCompleteTextView AutoSq1;
		AutoCompleteTextView AutoSq2;
		TextView txtSq1;
		TextView txtSq2;
		TextView txtV1;
		TextView txtV2;
		TextView txtN1;
		TextView txtN2;
		TextView txtP1;
		TextView txtP2;
		TextView txtGF1;
		TextView txtGF2;
		TextView txtGS1;
		TextView txtGS2;



		/// <summary>
		/// Replaced with a new instance by FillAutocompletes before any query on the button runs.
		/// </summary>
		DBHelper db = new DBHelper();


		protected async override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.layout_2X10);

			var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar> (Resource.Id.my_toolbar);
			SetSupportActionBar (toolbar);
			SupportActionBar.Title = "Search matches";
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			toolbar.SetTitleTextColor(Color.White);

			AutoSq1 = FindViewById<AutoCompleteTextView>(Resource.Id.acsquadra1);
			AutoSq2 = FindViewById<AutoCompleteTextView>(Resource.Id.acsquadra2);
			txtSq1 = FindViewById<TextView>(Resource.Id.sq1Text);
			txtSq2 = FindViewById<TextView>(Resource.Id.sq2Text);
			txtV1 = FindViewById<TextView>(Resource.Id.v1Text);
			txtV2 = FindViewById<TextView>(Resource.Id.v2Text);
			txtN1 = FindViewById<TextView>(Resource.Id.n1Text);
			txtN2 = FindViewById<TextView>(Resource.Id.n2Text);
			txtP1 = FindViewById<TextView>(Resource.Id.p1Text);
			txtP2 = FindViewById<TextView>(Resource.Id.p2Text);
			txtGF1 = FindViewById<TextView>(Resource.Id.gf1Text);
			txtGF2 = FindViewById<TextView>(Resource.Id.gf2Text);
			txtGS1 = FindViewById<TextView>(Resource.Id.gs1Text);
			txtGS2 = FindViewById<TextView>(Resource.Id.gs2Text);


			// The click handler is attached only after the names load, so clicks made earlier do
			// nothing.
			await FillAutocompletes();

			var button = FindViewById<Button>(Resource.Id.button1);

			button.Click += async (sender, e) => {

				// Raw typed text is used as is; it is not checked against the team list.
				var sq1 = AutoSq1.Text;
				var sq2 = AutoSq2.Text;

				// Only the first row of the summary is read.
				var consuntivo = await db.getConsuntivoScontriDiretti(sq1, sq2);

				txtSq1.Text = sq1;
				// For example, with v=3, n=1, p=2, the first team shows "3W", "1N", "2L".
				txtV1.Text = consuntivo[0].v.ToString() + "W";
				txtN1.Text = consuntivo[0].n.ToString() + "N";
				txtP1.Text = consuntivo[0].p.ToString() + "L";
				txtGF1.Text = consuntivo[0].gf.ToString();
				txtGS1.Text = consuntivo[0].gs.ToString();

				txtSq2.Text = sq2;
				// Mirrored figures: with the same row, the second team shows "2W", "1N", "3L".
				txtV2.Text = consuntivo[0].p.ToString() + "W";
				txtN2.Text = consuntivo[0].n.ToString() + "N";
				txtP2.Text = consuntivo[0].v.ToString() + "L";
				// With gf=5 and gs=4, the second team shows 4 scored and 5 conceded.
				txtGF2.Text = consuntivo[0].gs.ToString();
				txtGS2.Text = consuntivo[0].gf.ToString();

				var scontri = await db.getScontriDiretti(sq1, sq2);

				var listView = FindViewById<ListView>(Resource.Id.searchListView);
				// Each click replaces the list's adapter with the new matches.
				listView.Adapter = new ScontriDirettiAdapter(this, scontri);


			};

		}


		async Task FillAutocompletes(){

			db = new DBHelper();

			squadre = await db.getSquadre();

			// Names keep the order in which getSquadre returned the teams.
			var sqdata = squadre.Select(i => i.nome).ToArray();
			var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleDropDownItem1Line, sqdata);

			// One adapter instance serves both boxes.
			AutoSq1.Adapter = adapter;
			AutoSq2.Adapter = adapter;
		}
	}
}
