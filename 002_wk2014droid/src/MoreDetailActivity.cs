/*
 * Shows an HTML string from the intent's "html" extra in a WebView, under a title from the "titel"
 * extra. OnCreate runs the steps in a fixed order. setActivity sets the layout, initActivity then
 * finds the WebView in it, and setData then uses that WebView.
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
    [Activity(Theme = "@style/noAnimTheme", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class MoreDetailActivity : BaseActivity
    {
        
		private WebView webview;
		private String html;
		private String titel;
        public MoreDetailActivity()
        {
        }

		protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
			titel = Intent.GetStringExtra("titel");
			setActivity(Resource.Layout.more_detail, titel);
			initActivity();
			setData();
        }
		
		private void initActivity()
        {
			webview = FindViewById(Resource.Id.webview) as WebView;
        }
		
		private void setData()
        {
			html = Intent.GetStringExtra("html");
			if (html != String.Empty)
            {
				webview.Settings.JavaScriptEnabled = true;
				// With no base URL, the markup loads as UTF-8 text/html, and the transparent
				// background lets the layout behind it show through.
				webview.LoadDataWithBaseURL(null, html, "text/html", "utf-8", null);
				webview.SetBackgroundColor(Color.Transparent);
			}
		}
    }
}
