/*
 * Holds abbreviation and value pairs for a legend and shows them in a list, one row per pair, with
 * both texts lowercased and set in the supplied typeface.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Widget;
using Android.App;
using Android.Views;
using Android.Graphics;
using WK2014.BL;
using WK2014.DAL;
using Java;

namespace wk2014.droid
{
    /// <summary>
    /// A legend entry pairing an Abbreviation with its Value, both plain settable strings.
    /// </summary>
    public class Legenda
    {
        public Legenda() { }
        public string Abbreviation { get; set; }
        public string Value { get; set; }
    }
    public class LegendaListAdapter : BaseAdapter<Legenda>
    {
        protected Activity context;
        protected Typeface typeface;
        /// <summary>
        /// The initial empty list is replaced by the constructor's argument, so Count and the
        /// indexer read the caller's list.
        /// </summary>
        protected IList<Legenda> items = new List<Legenda>();
        public LegendaListAdapter(Activity context, IList<Legenda> items, Typeface typeface): base()
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;
        }
        public override Legenda this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused; a new one is inflated from legend_list_item, whose root
            // must be a LinearLayout holding leg_abbr and leg_text.
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.legend_list_item, parent, false)) as LinearLayout;
            TextView abbreviation = view.FindViewById<TextView>(Resource.Id.leg_abbr);
            abbreviation.Text = items[position].Abbreviation.ToLower();
            abbreviation.SetTypeface(typeface, TypefaceStyle.Normal);
            TextView text = view.FindViewById<TextView>(Resource.Id.leg_text);
            text.Text = items[position].Value.ToLower();
            text.SetTypeface(typeface, TypefaceStyle.Normal);
            return view;
        }
    }
}
