/*
 * Android launcher activity that lists the competition's editions and opens a detail screen for
 * the one tapped. OnCreate sets up the toolbar, awaits the edition list from DBHelper, binds it to
 * the ListView through EdizioniAdapter, then loads a banner ad. The click handler reads the same
 * stored list by the clicked position. Any options menu item opens the search screen.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ChampionsLeagueResults19552015;
using Android.Gms.Ads;

using Android.Support.V7.App;

namespace ChampionsLeagueResults.Droid
{
    [Activity(
        Label = "Champions League Results 1955-2015",
        MainLauncher = true,
        Icon = "@drawable/icon", Name="com.uclresults.MainActivity")]
    public class MainActivity : Android.Support.V7.App.ActionBarActivity
    {
        ListView lv;
        /// <summary>
        /// Assigned in OnCreate and given to the adapter, so a list position maps to the same
        /// element here.
        /// </summary>
        List<ChampionsLeagueResults19552015.edizioni> edizioni;

        /// <summary>
        /// Because this is async void, the await at getEdizioni returns control to Android, so the
        /// adapter, click handler and ad request are set up only after the data arrives.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Main);

            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.my_toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title="UCL 1955-2015";
            toolbar.SetTitleTextColor(Android.Graphics.Color.White);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            DBHelper db = new DBHelper();
            edizioni = await db.getEdizioni();
            lv = FindViewById<ListView>(Resource.Id.listView_edizioni);
            lv.Adapter = new ChampionsLeagueResults19552015.EdizioniAdapter(this,this.edizioni);
            lv.ItemClick += OnListItemClick;

            var mAdView = FindViewById<AdView>(Resource.Id.adView);
            var adRequest = new AdRequest.Builder().Build();
            mAdView.LoadAd(adRequest);
            
        }     
        
        void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes the list passed to the adapter.
            ChampionsLeagueResults19552015.edizioni edizione = this.edizioni[e.Position];

            var intent = new Intent(this, typeof(ChampionsLeagueResults19552015.Droid.EdizioneActivity));
            
           
            // Passes the edition's start year and id as extras under these key strings.
            intent.PutExtra("edizione", edizione.da_anno);
            intent.PutExtra("id_edizione", edizione.id_edizione);

            this.StartActivity(intent);

        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = this.MenuInflater;
            inflater.Inflate(Resource.Menu.main_menu, menu);
            // Returning true lets the inflated menu be shown.
            return true;
        }

        /// <summary>
        /// The selected item is not checked, so every menu item opens SearchActivity and is
        /// reported handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
                var intent = new Intent(this, typeof(ChampionsLeagueResults19552015.Droid.SearchActivity));

                StartActivity(intent);
            
            return true;
        }

    }
}
