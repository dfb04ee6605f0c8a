/*
 * Renders an HTML string, supplied through the constructor, in a WebView with JavaScript and DOM
 * storage turned on and a transparent background. OnCreateView inflates info_fragment, finds the
 * WebView and calls SetData. BrowserWebViewClient keeps link navigation inside that same WebView.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using WK2014.BL;
using WK2014.DAL;
using Android.Webkit;
using Android.Graphics;

namespace wk2014.droid
{
    public class HtmlFragment : Android.Support.V4.App.Fragment
    {

        public Android.Content.Context context = null;
        private WebView webView;
        Android.Graphics.Typeface typeface;
        /// <summary>
        /// The HTML is kept from construction until OnCreateView, which is when it is loaded.
        /// </summary>
        string html;
        View view;

        public HtmlFragment(Android.Content.Context context, Android.Graphics.Typeface typeface,string html)
        {
            this.context = context;
            this.typeface = typeface;
            this.html = html;
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            initActivity();
        }

        private void initActivity()
        {

        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.info_fragment, container, false);

            webView = view.FindViewById(Resource.Id.webview) as WebView;

            
            SetData();

            return view;
        }

        private void SetData()
        {

            // The client must be set before loading, so that link taps in the page reach
            // ShouldOverrideUrlLoading below.
            webView.SetWebViewClient(new BrowserWebViewClient());

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            
            // A null base URL with "utf-8" loads the string as inline HTML.
            webView.LoadDataWithBaseURL(null, html, "text/html", "utf-8", null);
            webView.SetBackgroundColor(Android.Graphics.Color.Transparent);

        }

        public class BrowserWebViewClient : WebViewClient
        {

            public BrowserWebViewClient()
            {

            }

            /// <summary>
            /// Loads every requested URL in this same WebView and returns true, which tells the
            /// WebView the navigation has been handled and skips its default handling.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }
        }
    }
}
