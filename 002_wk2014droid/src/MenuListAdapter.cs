/*
 * List adapter for the menu: each row shows an item's lowercased title in the given typeface, an
 * icon fetched off the UI thread, and a selection marker. Rows are recycled, so GetView resets
 * every bound property on each call.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Views;
using WK2014.BL;
using Android.Graphics;
using WK2014;
using Android.Graphics.Drawables;
using System.Threading;


namespace wk2014.droid
{
    public class MenuListAdapter : BaseAdapter<MenuItem>
    {
        //data
        protected System.Collections.Generic.IList<MenuItem> items = new System.Collections.Generic.List<MenuItem>();
        protected Android.App.Activity context;
        protected Typeface typeface;

        public MenuListAdapter(Android.App.Activity context, System.Collections.Generic.IList<MenuItem> items, Typeface typeface)
        {
            this.context = context;
            // The caller's list is kept by reference, so changes made to it appear here once the
            // list view refreshes.
            this.items = items;
            this.typeface = typeface;
        }
        
        public override MenuItem this[int position]
        {
            get { return this.items[position]; }
        }
        public override int Count
        {
            get { return this.items.Count; }
        }
        public override long GetItemId(int position)
        {
            // Ids are positions, so they do not follow an item when the list changes.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as is; a new one is inflated with parent for layout params
            // but not attached, since the list view adds it itself.
            View view = (convertView ?? this.context.LayoutInflater.Inflate(Resource.Layout.MainMenuItem, parent, false)) as LinearLayout;

            TextView title = view.FindViewById<TextView>(Resource.Id.menu_item_title);

            title.Text = items[position].Titel.ToLower();
            title.SetTypeface(typeface, TypefaceStyle.Normal);

            ImageView img = view.FindViewById<ImageView>(Resource.Id.icon);

            // Clearing first keeps a recycled row from showing the previous item's icon while the
            // new one loads.
            img.SetImageDrawable(null);
            // The URL this row wants now: a late download for the row's previous item is not shown
            img.Tag = items[position].IcoonUrl ?? "";
            System.Threading.ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, img, items[position].IcoonUrl, true));
            
            LinearLayout selected = view.FindViewById(Resource.Id.selected) as LinearLayout;

            // Invisible rather than Gone keeps the marker's space, so selected and unselected rows
            // line up.
            if (items[position].Selected)
                selected.Visibility = ViewStates.Visible;
            else
                selected.Visibility = ViewStates.Invisible;

            return view;

        }
    }
}
