/*
 * Adapts a list of v_risultati records to play1 rows that show the sc and sf texts and the result.
 * When the separatore flag given at construction is 1, it also adds a riga separator layout to
 * every row at an odd position.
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
    public class RisultatiTurnoAdapter : BaseAdapter<v_risultati>
    {
        List<v_risultati> items;
        Activity context;
        /// <summary>
        /// Only the value 1 turns separators on; any other value leaves rows plain.
        /// </summary>
        int Separatore;

        public RisultatiTurnoAdapter(Activity context, List<v_risultati> items,int separatore)
            : base()
        {
            this.context = context;
            this.items = items;
            this.Separatore = separatore;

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

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.play1, null);
            
            view.FindViewById<TextView>(Resource.Id.txtSqC).Text = item.sc;
            view.FindViewById<TextView>(Resource.Id.txtSqF).Text = item.sf;
            view.FindViewById<TextView>(Resource.Id.txtRisultato).Text = item.risultato.ToString();

            // A reused row may still hold the separator it was given at an odd position.
            var riga = view.FindViewById(Resource.Id.riga);
            // Without this removal, a recycled row would keep an earlier separator at an even
            // position, or gain a second one at an odd position.
            if (riga != null)
                ((ViewGroup)view).RemoveView(riga);

            // Positions 1, 3 and 5 get the separator, while position 4 gives 4%2 == 0 and gets
            // none. The casts need play1's root to be a ViewGroup.
            if (position%2 == 1 && Separatore == 1){
                LayoutInflater inflater = context.LayoutInflater;  

                  View ll = inflater.Inflate(Resource.Layout.riga, null, true);

                ((ViewGroup)view).AddView(ll);
            }



            return view;
        }
    }
}
