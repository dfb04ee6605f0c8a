/*
 * Fills a list with statistic rows. Each row shows a title plus a left and a right value, all in
 * one shared typeface. StatsListItem only carries the three strings. The adapter reads them by
 * position from the IList it was given and uses the position as the item id. GetView inflates a
 * fresh row on every call and ignores convertView, so no state from a recycled row can carry over.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace wk2014.droid
{
    /// <summary>
    /// The strings are shown as given; the adapter applies no formatting.
    /// </summary>
    public class StatsListItem
    {
        public string Title { get; set; }
        public string LeftValue { get; set; }
        public string RightValue { get; set; }
    }

    public class StatsListAdapter : BaseAdapter<StatsListItem>
    {
        protected Activity context;
        protected IList<StatsListItem> items;
        protected Typeface typeface;

        public StatsListAdapter(Activity context, IList<StatsListItem> items, Typeface typeface
            )
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;

        }
        public override StatsListItem this[int position]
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

        public static void setColor()
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The layout's root must be a LinearLayout, or the as-cast returns null and the
            // lookups below throw.
            View view = context.LayoutInflater.Inflate(Resource.Layout.StatsListItem, parent, false) as LinearLayout;

            var leftTextView = view.FindViewById(Resource.Id.leftTextView) as TextView;
            var rightTextView = view.FindViewById(Resource.Id.rightTextView) as TextView;
            var titleTextView = view.FindViewById(Resource.Id.Title) as TextView;

            // All three views share the same typeface in normal style.
            leftTextView.SetTypeface(typeface, TypefaceStyle.Normal);
            rightTextView.SetTypeface(typeface, TypefaceStyle.Normal);
            titleTextView.SetTypeface(typeface, TypefaceStyle.Normal);

            leftTextView.Text = items[position].LeftValue;
            rightTextView.Text = items[position].RightValue;
            titleTextView.Text = items[position].Title;

            return view;
        }
    }
}
