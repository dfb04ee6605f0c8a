/*
 * Shows one web page inside a fragment. The constructor keeps the URL, OnCreateView inflates the
 * layout and finds the WebView, and SetData then sets up that WebView and loads the URL into it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Graphics;

namespace wk2014.droid
{
    public class BrowserFragment : Android.Support.V4.App.Fragment
    {
        public Context context;
        public WebView webView;
        string url;
        View view;
        /// <summary>
        /// Only the context and the URL are kept here; the view is built later, when the host calls
        /// OnCreateView.
        /// </summary>
        public BrowserFragment(Context context,Typeface typeface,string url)
            : base()
        {
            this.context = context;
            this.url = url;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            initActivity();
        }
        private void initActivity()
        {
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            view = inflater.Inflate(Resource.Layout.fragment_webview, container, false);
            webView = (WebView)view.FindViewById(Resource.Id.webView);
            // SetData reads webView, so it can only run after the lookup above.
            SetData();    
            
            return view;
        }


        private void SetData()
        {
            // The client is set before LoadUrl, so links on the first page already go through it.
            webView.SetWebViewClient(new BrowserWebViewClient());

            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            webView.LoadUrl(url);
        }

        public class BrowserWebViewClient : WebViewClient
        {
            public BrowserWebViewClient()
            {
            }

            /// <summary>
            /// Loading the URL into the same view and returning true marks the URL as handled here,
            /// so the followed link opens in this WebView.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {

                view.LoadUrl(url);
                return true;
            }
        }

    }
}
