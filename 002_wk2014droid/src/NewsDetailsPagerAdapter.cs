/*
 * Presents RSSEntry items as pages of a ViewPager. Each page is a NewsDetail layout whose WebView
 * renders the entry's Html with JavaScript enabled on a transparent background. InstantiateItem
 * adds the page view to the container and returns that same view as the page key, which
 * IsViewFromObject matches by reference. DestroyItem removes the view again. Because
 * GetItemPosition always answers PositionNone, each NotifyDataSetChanged makes the pager discard
 * and rebuild every page.
 */
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using WK2014.BL;
using Android.App;
using Android.Support.V4.View;
using Android.Webkit;
using Android.Content;

namespace wk2014.droid
{
    public class NewsDetailsPagerAdapter : PagerAdapter
    {
        protected List<RSSEntry> items;
        protected Activity activity;

        /// <summary>
        /// A null list yields zero pages.
        /// </summary>
        public override int Count { get {
                if (items != null)
                    return items.Count;
                else
                    return 0;
            }
        }
        protected Typeface typeface;

        public NewsDetailsPagerAdapter(Typeface typeface, List<RSSEntry> items)
           
        {
            AppUtils.Log("aantal : "+items.Count);
            this.typeface = typeface;
            this.items = items;

        }
        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }
        /// <summary>
        /// Stores the activity; nothing in this class reads it.
        /// </summary>
        public void setActivity(Activity a)
        {
            activity = a;
        }

        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            // Inflated without a parent, so the view only gets layout params from the container
            // when AddView runs below.
            LayoutInflater inflater = (LayoutInflater)container.Context.GetSystemService(Context.LayoutInflaterService); LinearLayout view = inflater.Inflate(Resource.Layout.NewsDetail, null, false) as LinearLayout;
            WebView webview = view.FindViewById<WebView>(Resource.Id.nieuwsDetailContentWebView);
            webview.Settings.JavaScriptEnabled = true; 
            // The base URL is null, so relative links inside the entry's Html have nothing to
            // resolve against.
            webview.LoadDataWithBaseURL(null, items[position].Html, "text/html", "utf-8", null);
            webview.SetBackgroundColor(Color.Transparent);
            ((ViewGroup)container).AddView(view);
            return view;
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionNone;
        }

        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
        }

        /// <summary>
        /// The object is the view returned by InstantiateItem, which is why the cast to View holds.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
            GC.Collect();
            
        }
    }
}
