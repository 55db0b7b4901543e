/*
 * Feeds a list of editions to an Android list view. Each row shows the year range, the winner and
 * the bracketed number. The row's logo is a drawable looked up by the winner's name, lowercased
 * with spaces turned into underscores, so "Real Madrid" becomes "real_madrid".
 */
using System;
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
	public class EdizioniAdapter:BaseAdapter<edizioni>
	{
				
		List<edizioni> items;
		Activity context;
		public EdizioniAdapter(Activity context, List<edizioni> items): base()
		{
			this.context = context;
			this.items = items;
		}
		/// <summary>
		/// The row id is the list position, not id_edizione.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}
		public override edizioni this[int position]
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
			// A recycled row is reused as is, and all of its fields are overwritten below.
			if (view == null) // no view to re-use, create new
				view = context.LayoutInflater.Inflate(Resource.Layout.EdizioniView, null);

        
				view.FindViewById<TextView>(Resource.Id.da_anno).Text = item.da_anno;
			    view.FindViewById<TextView>(Resource.Id.vincitore).Text = item.vincitore;
				view.FindViewById<TextView>(Resource.Id.num).Text = item.num;


			// GetIdentifier returns 0 when no drawable has that name, so every winner needs a
			// matching drawable resource.
			Drawable img = ContextCompat.GetDrawable(context, context.Resources.GetIdentifier(item.vincitore.ToLower().Replace(" ","_"), "drawable", context.PackageName));
			view.FindViewById<ImageView>(Resource.Id.logo).SetImageDrawable(img);


			return view;

		}
	}
		
}
