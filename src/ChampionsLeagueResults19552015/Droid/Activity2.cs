/*
 * Shows the rounds of one edition, fetched asynchronously from DBHelper by the edition id passed
 * in the intent, and opens RisultatiTurnoActivity for the tapped round. The round's id and
 * description go along as extras. A counter button relabels itself on each click.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ChampionsLeagueResults;

namespace ChampionsLeagueResults19552015.Droid
{
    [Activity(Label = "Activity2")]
    public class Activity2 : Activity
    {
        private ListView lv;
        List<turni> turni;
        int count;


		protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			Title = Intent.GetStringExtra("edizione");

			SetContentView(Resource.Layout.layout_1X4);

			//Get our button from the layout resource,
			//and attach an event to it
			var button = FindViewById<Button>(Resource.Id.myButton);

			// Post-increment shows the old value, so the first click reads "0 clicks!".
			button.Click += (sender, e) => { button.Text = string.Format("{0} clicks!", count++); };

			DBHelper db = new DBHelper();

			// A missing "id_edizione" extra falls back to 0.
			turni = await db.getTurni(Intent.GetIntExtra("id_edizione", 0));

			lv = FindViewById<ListView>(Resource.Id.listView1);
			lv.Adapter = new TurniAdapter(this, turni);
			// The handler is attached only after turni is assigned, so every tap indexes a loaded
			// list.
			lv.ItemClick += OnListItemClick;

		}

        void OnListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
			// The position indexes the same list handed to TurniAdapter.
			var t = turni[e.Position];
			Intent intent = new Intent(this, typeof(RisultatiTurnoActivity));
			intent.PutExtra("id_turno", t.id);
			intent.PutExtra("turno", t.ds_turno);
			StartActivity(intent);

        }




	}
}
