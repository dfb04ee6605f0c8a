/*
 * Displays a news item's HTML, from the intent's "html" extra, in a WebView under the fixed title
 * "nieuws". OnCreate sets the layout, then finds the WebView, then loads the markup, and each step
 * needs the one before it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Webkit;
using Android.Graphics;

namespace wk2014.droid
{
	[Activity(Theme = "@style/noAnimTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NewsDetailActivity : BaseActivity
    {
		private WebView webview;
		private String html;
        public NewsDetailActivity()
        {
        }

		protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
			setActivity(Resource.Layout.news_detail, "nieuws");
			initActivity();
			setNieuws();
        }
		
		private void initActivity()
        {
			webview = FindViewById(Resource.Id.webview) as WebView;
        }

		private void setNieuws()
        {
			html = Intent.GetStringExtra("html");
			// An empty string skips loading and leaves the WebView blank.
			if (html != String.Empty)
            {
				webview.Settings.JavaScriptEnabled = true;
				webview.LoadDataWithBaseURL(null, html, "text/html", "utf-8", null);
				webview.SetBackgroundColor(Color.Transparent);
			}
		}
    }
}
