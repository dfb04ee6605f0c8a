/*
 * Feeds a ViewPager with one inflated page per news entry. Each page shows the title in the given
 * typeface, downloads its image on a pool thread, and opens NewsDetailActivity with the entry's
 * HTML when tapped. setActivity has to be called before pages are built or tapped, because both
 * the download and the click use the activity.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using WK2014.BL;

namespace wk2014.droid
{
    /// <summary>
    /// Home news box: one page per news item; tapping a page opens the article.
    /// </summary>
    public class NewsPagerAdapter : PagerAdapter
    {
        protected List<RSSEntry> items;
        protected Activity activity;
        protected Typeface typeface;

        public override int Count
        {
            // A null list gives an empty pager instead of an exception.
            get { return items != null ? items.Count : 0; }
        }

        public NewsPagerAdapter(Typeface typeface, List<RSSEntry> items)
        {
            this.typeface = typeface;
            this.items = items;
        }

        public void setActivity(Activity a)
        {
            activity = a;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            // InstantiateItem returns the page view itself as the key object, so identity
            // comparison is enough.
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            LayoutInflater inflater = (LayoutInflater)container.Context.GetSystemService(Context.LayoutInflaterService);
            View view = inflater.Inflate(Resource.Layout.NewsSlideShowItem, null, false);
            RSSEntry entry = items[position];

            TextView title = view.FindViewById<TextView>(Resource.Id.news_item_title);
            title.SetTypeface(typeface, TypefaceStyle.Normal);
            title.Text = entry.Title;

            ImageView image = view.FindViewById<ImageView>(Resource.Id.news_item_image);
            // The download runs off the UI thread; pages without an image keep whatever the layout
            // shows by default.
            if (!string.IsNullOrEmpty(entry.Image))
                System.Threading.ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(activity, image, entry.Image, true));

            view.Click += delegate
            {
                Intent intent = new Intent(activity, typeof(NewsDetailActivity));
                // Only the HTML goes to the detail screen, not the entry itself.
                intent.PutExtra("html", entry.Html);
                activity.StartActivity(intent);
            };

            ((ViewGroup)container).AddView(view);
            return view;
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            // PositionNone marks every page as stale, so NotifyDataSetChanged rebuilds all of them
            // from the current list.
            return PositionNone;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }
    }
}
