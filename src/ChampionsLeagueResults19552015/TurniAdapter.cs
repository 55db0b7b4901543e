/*
 * Feeds a list of rounds to an Android list view, showing ds_turno next to the same fixed image in
 * every row.
 */
using System.Collections.Generic;

using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Support.V4.Content;

using Android.Widget;
using Android.Views;


namespace ChampionsLeagueResults19552015
{
	public class TurniAdapter:BaseAdapter<turni>
	{

		List<turni> items;
		Activity context;
		public TurniAdapter(Activity context, List<turni> items): base()
		{
			this.context = context;
			this.items = items;
		}
		/// <summary>
		/// The row id is the list position, not turni.id.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		public override turni this[int position]
		{
			get { return items[position]; }
		}
		public override int Count
		{
			get { return items.Count; }
		}


		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = items[position];
			View view = convertView;
			if (view == null) // no view to re-use, create new
				view = context.LayoutInflater.Inflate(Resource.Layout.TurniView, null);


			view.FindViewById<TextView>(Resource.Id.TxtTurno).Text = item.ds_turno;

			// The image is looked up by name on every GetView call, whatever the item is.
			Drawable img = context.GetDrawable(context.Resources.GetIdentifier("img4848", "drawable", context.PackageName));
			view.FindViewById<ImageView>(Resource.Id.logo).SetImageDrawable(img);

			return view;

		}
	}

}
