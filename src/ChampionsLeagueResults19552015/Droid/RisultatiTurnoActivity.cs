/*
 * Lists the match results of one round, fetched from DBHelper by the round id in the intent, under
 * the round's name as title. The layout and click-counter button are the same as the round list's.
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
	[Activity(Label = "RisultatiTurnoActivity")]
	public class RisultatiTurnoActivity : Activity
	{

		private ListView lv;

		List<v_risultati> risultati;

		int count;

		protected async override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			Title = Intent.GetStringExtra("turno");

			SetContentView(Resource.Layout.layout_1X4);

			//Get our button from the layout resource,
			//and attach an event to it
			var button = FindViewById<Button>(Resource.Id.myButton);

			// Post-increment makes the first click read "0 clicks!".
			button.Click += (sender, e) => { button.Text = string.Format("{0} clicks!", count++); };

			DBHelper db = new DBHelper();

			// A missing "id_turno" extra falls back to 0, and the adapter gets 1 as its third
			// argument.
			risultati = await db.getRisultatiTurno(Intent.GetIntExtra("id_turno", 0));

			lv = FindViewById<ListView>(Resource.Id.listView1);
			lv.Adapter = new RisultatiTurnoAdapter(this, risultati, 1);

		}

	}
}
