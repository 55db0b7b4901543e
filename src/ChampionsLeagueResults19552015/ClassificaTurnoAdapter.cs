/*
 * Binds a list of classifica records to an Android list view. The adapter keeps the caller's list
 * and its Activity, and reports the list's size and its items by position. GetView fills one
 * Standings row per record, reusing the row the list passes back when there is one, and shows each
 * int field as its decimal text.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace ChampionsLeagueResults19552015
{
    public class classifica
    {
        public string squadra { get; set; }
        public int pti { get; set; }
        public int v { get; set; }
        public int n { get; set; }
        public int p { get; set; }
        public int gf { get; set; }
        public int gs { get; set; }
    }
    public class ClassificaTurnoAdapter : BaseAdapter<classifica>
    {
        /// <summary>
        /// The caller's list itself is stored, not a copy, so later changes to it change what Count
        /// and GetView report.
        /// </summary>
        List<classifica> items;
        Activity context;

        public ClassificaTurnoAdapter(Activity context, List<classifica> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// The id is just the position, so ids shift when items are inserted or removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override classifica this[int position]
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
                view = context.LayoutInflater.Inflate(Resource.Layout.Standings, null);

            // squadra must be non-null here, since ToString is called on it and a null name
            // throws.
            view.FindViewById<TextView>(Resource.Id.tblSq).Text = item.squadra.ToString();
            view.FindViewById<TextView>(Resource.Id.tblPti).Text = $"{ item.pti}";
            view.FindViewById<TextView>(Resource.Id.tblV).Text = $"{ item.v}";
            view.FindViewById<TextView>(Resource.Id.tblN).Text = $"{ item.n}";
            view.FindViewById<TextView>(Resource.Id.tblP).Text = $"{ item.p}";
            view.FindViewById<TextView>(Resource.Id.tblGF).Text = $"{ item.gf}";
            view.FindViewById<TextView>(Resource.Id.tblGS).Text = $"{ item.gs}";
            return view;
        }
    }
}
