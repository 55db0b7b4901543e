/*
 * Fills one ScontriDiretti row per v_risultati record with its edizione, sc, sf and risultato
 * texts. It reuses the row the list view passes back when there is one, and positions double as
 * item ids.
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
    public class ScontriDirettiAdapter : BaseAdapter<v_risultati>
    {
        List<v_risultati> items;
        Activity context;

        public ScontriDirettiAdapter(Activity context, List<v_risultati> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override v_risultati this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// An index outside 0..Count-1 makes items[position] throw before any view work is done.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.ScontriDiretti, null);

            view.FindViewById<TextView>(Resource.Id.txtAnno).Text = item.edizione;
            view.FindViewById<TextView>(Resource.Id.txtSqC).Text = item.sc;
            view.FindViewById<TextView>(Resource.Id.txtSqF).Text = item.sf;
            // Unlike RisultatiTurnoAdapter, risultato is assigned directly with no ToString call
            // and no separator handling, so a reused row is simply overwritten field by field.
            view.FindViewById<TextView>(Resource.Id.txtRisultato).Text = item.risultato;

            return view;
        }
    }
}
