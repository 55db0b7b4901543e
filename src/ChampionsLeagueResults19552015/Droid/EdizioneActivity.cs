/*
 * Builds a tabbed pager for one edition. It loads the edition's rounds, then for each round in
 * order loads its results and adds a page titled with the round's description. A round described
 * as "Classifica" also loads a standings table and gets a second fragment showing results beside
 * standings. Each page's fragments build their views from delegates that capture this activity and
 * the lists loaded for that round.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using ChampionsLeagueResults;
using Fragment = Android.Support.V4.App.Fragment;

namespace ChampionsLeagueResults19552015.Droid
{
	[Activity(Icon = "@drawable/icon", ParentActivity = typeof(ChampionsLeagueResults.Droid.MainActivity), ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "MainActivity")]
	public class EdizioneActivity : ActionBarActivity
	{

		/// <summary>
		/// The one DBHelper shared by GetTurni and every per-round query in the loop.
		/// </summary>
		DBHelper db = new DBHelper();

		protected async override void OnCreate(Bundle bundle)
		{
			// The pages' fragments take their views from delegates, which a saved state cannot
			// keep, so no fragment is restored from it: the pages are all built again below.
			base.OnCreate(null);

			SetContentView (Resource.Layout.Main);

			var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar> (Resource.Id.my_toolbar);
			SetSupportActionBar (toolbar);
			SupportActionBar.Title = Intent.GetStringExtra ("edizione");

			var viewPager = FindViewById<ViewPager> (Resource.Id.viewpager);
			var tabLayout = FindViewById<TabLayout> (Resource.Id.sliding_tabs);

			// A missing "id_edizione" extra falls back to 0.
			var turni = await GetTurni(Intent.GetIntExtra("id_edizione", 0));

			foreach (var t in turni) {
				// Each round's results are awaited before the next round starts, so loading and
				// page creation follow the round list's order.
				var risultati = await db.getRisultatiTurno(t.id);
				// An exact, case-sensitive match on the description picks the two-fragment layout.
				if (t.ds_turno == "Classifica"){
					// Standings are looked up by the round's id_gironi, not by its own id.
					var classifica = await db.getClassificaTurno (t.id_gironi);
					var adapter = new GenericFragmentPagerAdaptor (
						              SupportFragmentManager,
						              new GenericViewPagerFragment ((inflater, container, _) => {
						var view = inflater.Inflate (Resource.Layout.layout_1X3, container, false);
						var listView = view.FindViewById<ListView> (Resource.Id.listView1);
						// The results-only fragment passes 1 as the adapter's third argument, the
						// same value used on the other rounds' pages.
						listView.Adapter = new RisultatiTurnoAdapter (this, risultati, 1);
						return view;
					}),
						              new GenericViewPagerFragment ((inflater, container, _) => {
						var view = inflater.Inflate (Resource.Layout.layout_2X3, container, false);
						var listView = view.FindViewById<ListView> (Resource.Id.listView1);
						// Beside the standings, the same results are shown with 0 as the third
						// argument.
						listView.Adapter = new RisultatiTurnoAdapter (this, risultati, 0);
						var listView2 = view.FindViewById<ListView> (Resource.Id.listView2);
						listView2.Adapter = new ClassificaTurnoAdapter (this, classifica);
						return view;
					}));
					adapter.AddViewPage (viewPager, SupportActionBar, t.ds_turno);
				}else {
					var adapter = new GenericFragmentPagerAdaptor (
						              SupportFragmentManager,
						              new GenericViewPagerFragment ((inflater, container, _) => {
						var view = inflater.Inflate (Resource.Layout.layout_1X3, container, false);
						var listView = view.FindViewById<ListView> (Resource.Id.listView1);
						listView.Adapter = new RisultatiTurnoAdapter (this, risultati, 1);
						return view;
					}));
					adapter.AddViewPage (viewPager, SupportActionBar, t.ds_turno);
				}
			}


		}

		/// <summary>
		/// Awaits db.getTurni and returns its list unchanged.
		/// </summary>
		async Task<List<turni>> GetTurni(int id_edizione){
			return await db.getTurni(id_edizione);
		}


	}
}
