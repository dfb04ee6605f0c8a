/*
 * Feeds a news list from RSS entries. An entry whose Title is exactly "banner" is drawn as a
 * WebView showing banner HTML that is fetched once in the constructor. Every other entry becomes a
 * row with a lowercased title, a short publish date and a thumbnail loaded in the background.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Widget;
using Android.App;
using Android.Views;
using Android.Graphics;
using WK2014;
using WK2014.BL;
using WK2014.DAL;
using Java;
using Android.Webkit;

namespace wk2014.droid
{
    public class NewsListAdapter : BaseAdapter<RSSEntry>
    {
        protected Activity context;
        protected List<RSSEntry> items;
        protected Typeface typeface;
        protected string banner;

        public NewsListAdapter(Activity context, List<RSSEntry> items, Typeface typeface)
            : base()
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;
            // Built once per adapter and reused for every banner row, so the banner HTML is not
            // rebuilt on each scroll.
            banner = Utils.GetBannerHtml(BannerType.Default, DeviceType.Android);
        }
        public override RSSEntry this[int position]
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
            LinearLayout view;
            // Both branches inflate a fresh row and never use convertView, so a banner layout and
            // a news layout are never mixed up through recycling.
            if (items[position].Title == "banner")
            {
                // Sized to AppUtils' width and banner height for this activity, then applied to
                // the WebView below.
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(AppUtils.getWidth(context), AppUtils.getBannerHeight(context));
                view = (context.LayoutInflater.Inflate(Resource.Layout.bannerlist_item, parent, false)) as LinearLayout;
                WebView bannerView = view.FindViewById<WebView>(Resource.Id.bannerview);
                bannerView.Settings.LoadWithOverviewMode = true;
                bannerView.Settings.UseWideViewPort = true;
                bannerView.Settings.JavaScriptEnabled = true;
                bannerView.Settings.SetLayoutAlgorithm(Android.Webkit.WebSettings.LayoutAlgorithm.SingleColumn);
                bannerView.LayoutParameters = layoutParams;

                // Loads the HTML as data with a null base URL; JavaScript and a wide viewport are
                // enabled above, before loading.
                bannerView.LoadDataWithBaseURL(null, banner, "text/html",
                            "UTF-8", string.Empty);
                bannerView.Visibility = ViewStates.Gone;
                bannerView.Visibility = ViewStates.Visible;
            }
            else
            {
                view = (context.LayoutInflater.Inflate(Resource.Layout.news_list_item, parent, false)) as LinearLayout;
                TextView title = view.FindViewById<TextView>(Resource.Id.title);
                title.Text = items[position].Title.ToLower();
                
                title.SetTypeface(typeface, TypefaceStyle.Normal);
                TextView pubdate = view.FindViewById<TextView>(Resource.Id.publishdate);
                pubdate.Text = items[position].Published.ToShortDateString();
                pubdate.SetTypeface(typeface, TypefaceStyle.Normal);

                ImageView img = view.FindViewById<ImageView>(Resource.Id.imageview);
                // Clears the image first, so the row shows nothing until its own thumbnail
                // arrives.
                img.SetImageDrawable(null);
                // The download runs on a thread-pool thread; the URL has its "600xX" part swapped
                // for "110x68" before it is fetched, and the lambda reads items[position] when it
                // runs, not when it is queued.
                System.Threading.ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, img, items[position].Image.Replace("600xX", "110x68"), true));
            }
            return view;
        }
    }
}
