/*
 * Binds Pagina entries to the rows of a menu with two kinds of row. The entry with Id
 * "wk2014settings" uses the settings layout, showing aan or uit from the stored pushenabled
 * setting and a local icon. Every other entry uses the plain layout and gets an icon downloaded on
 * a pool thread. Both kinds share txtContent and img, which are filled after the layout is chosen.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Threading;
using WK2014.BL;
using Android.App;


namespace wk2014.droid
{

    public class MoreListAdapter : BaseAdapter<Pagina>
    {
        protected Activity context;
        protected List<Pagina> items;
        protected Typeface typeface;

        public MoreListAdapter(Activity context, List<Pagina> items, Typeface typeface)
            : base()
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;

        }
        public override Pagina this[int position]
        {
            get
            {
                return items[position];
            }
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        /// <summary>
        /// The id is just the position.
        /// </summary>
        public override long GetItemId(int position)
        {

            return position;
        }


        /// <summary>
        /// A recycled convertView is only taken when it is of the row's own kind: the settings layout
        /// is the one with txtStatus.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view;
            TextView txtMoreItem;
            if (items[position].Id == "wk2014settings")
            {

                // A recycled row is kept only if it has txtStatus, i.e. it was built from the
                // settings layout.
                view = convertView != null && convertView.FindViewById(Resource.Id.txtStatus) != null ? convertView : context.LayoutInflater.Inflate(Resource.Layout.listitem_more_settings, parent, false) as LinearLayout;

                txtMoreItem = view.FindViewById<TextView>(Resource.Id.txtStatus);
                txtMoreItem.SetTypeface(typeface, TypefaceStyle.Normal);

                // Only the exact string "false" shows "uit". A missing setting, which yields the
                // empty default, or any other value shows "aan".
                if (AppUtils.getInstelling(context, "pushenabled", string.Empty) == "false")
                {
                    txtMoreItem.Text = "uit";
                    txtMoreItem.SetTextColor(context.Resources.GetColor(Resource.Color.textgray));
                }
                else
                {
                    txtMoreItem.Text = "aan";
                    txtMoreItem.SetTextColor(context.Resources.GetColor(Resource.Color.orange));
                }

            }
            else
            {
                // A plain row reuses convertView only when it lacks txtStatus, so a settings row
                // is never reused for another entry.
                view = convertView != null && convertView.FindViewById(Resource.Id.txtStatus) == null ? convertView : context.LayoutInflater.Inflate(Resource.Layout.listitem_more, parent, false) as LinearLayout;
                                
            }
            txtMoreItem = view.FindViewById<TextView>(Resource.Id.txtContent);
            // Naam must not be null, as it is lowercased without a check.
            txtMoreItem.Text = items[position].Naam.ToLower();
            txtMoreItem.SetTypeface(typeface, TypefaceStyle.Normal);
            ImageView img = view.FindViewById<ImageView>(Resource.Id.img);
            // Cleared so a reused row does not show its previous icon while the new one downloads.
            img.SetImageDrawable(null);
            // The URL this row wants now: a late download for the row's previous entry is not shown
            img.Tag = items[position].IcoonUrl ?? "";
            // The settings entry uses the local icon; no download is started for it.
            if (items[position].Id == "wk2014settings")
            {
                img.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.ic_settings));
            }
            else
            {
                // Downloads on a pool thread into this row's ImageView.
                ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, img, items[position].IcoonUrl, true));
            }
            return view;
        }
    }
}
