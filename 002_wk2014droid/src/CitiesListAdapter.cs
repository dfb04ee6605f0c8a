/*
 * Supplies the rows of an Android list of Speelstad cities. Each row shows the lowercased city
 * name in the given typeface and an image that is downloaded on a thread-pool thread. GetView
 * reuses convertView when one is offered. Before queuing the download it clears the image and tags
 * it with the current URL, so a recycled row starts out blank.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using WK2014;
using WK2014.BL;
using Android.Graphics.Drawables;
using Android.Graphics;
using System.Threading;
using Android.Content;
using System.Runtime;

namespace wk2014.droid
{
    public class CitiesListAdapter : BaseAdapter<Speelstad>
    {
        protected Activity context;
        protected List<Speelstad> items;
        protected Typeface typeface; 

        /// <summary>
        /// The list is held by reference and only read. Indexer, Count and GetView all index into
        /// it by position.
        /// </summary>
        public CitiesListAdapter(Activity context, List<Speelstad> items, Typeface typeface)
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;
        }
        public override Speelstad this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// The item id is just the position, so ids are only stable while the list keeps its order.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
       
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The layout's root must be a LinearLayout; otherwise the as-cast gives null and the
            // FindViewById below throws.
            View view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.CitiesListItem, parent, false)) as LinearLayout;

            var title = view.FindViewById<TextView>(Resource.Id.stadName);
            title.Text = items[position].Naam.ToLower();
            title.SetTypeface(typeface, TypefaceStyle.Normal);
 
            var img = view.FindViewById<ImageView>(Resource.Id.stadImage);
            img.SetImageDrawable(null);
            // The URL this row wants now: a late download for the row's previous city is not shown
            img.Tag = items[position].AfbeeldingUrl ?? "";

            // The work item reads items[position] when it runs, not when it is queued.
            ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, img, items[position].AfbeeldingUrl, true                ));
            
            return view;
        }
    }

}
