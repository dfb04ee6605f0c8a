/*
 * Shows an HTML banner passed in the "banner" extra, then opens MainActivity with the "match_id"
 * extra passed on. This happens when the close button is tapped or five seconds after the window
 * attaches. Both paths go through NaarTab on the UI thread, and the doorgegaan flag lets
 * MainActivity start at most once. NoHistory keeps the banner out of the back stack.
 */
using System;
using System.Threading;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Content;
using WK2014.DAL;
using Android.Webkit;
using Android.Views;


using Gcm.Client;
using System.Diagnostics;

namespace wk2014.droid
{
    [Activity(Label = "SplashBanner", Theme = "@style/noAnimTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true)]
    public class SplashBanner : Android.App.Activity
    {
        WebView wbvBanner;
        TextView txtDoorgaan;
        /// <summary>
        /// Set once MainActivity has been started or the activity is destroyed. NaarTab checks it
        /// before starting anything.
        /// </summary>
        bool doorgegaan = false;
        string matchId;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.banner_splash);

            
            var html = Intent.GetStringExtra("banner");
            matchId = Intent.GetStringExtra("match_id");

            // The view is looked up as a Button and stored as a TextView. Its label is set to
            // "sluiten".
            txtDoorgaan = FindViewById<Button>(Resource.Id.btnDoorgaan);
            txtDoorgaan.Text = "sluiten";
            txtDoorgaan.Click += doorgaanClick;
           

            wbvBanner = FindViewById<WebView>(Resource.Id.banner);
            // Overview mode with a wide viewport scales the banner page to the screen width. The
            // single-column layout algorithm is also applied.
            wbvBanner.Settings.LoadWithOverviewMode = true;
            wbvBanner.Settings.UseWideViewPort = true;
            wbvBanner.Settings.JavaScriptEnabled = true;
            wbvBanner.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
            wbvBanner.LoadDataWithBaseURL(null, html, "text/html", "UTF-8", null); 

        }


        private void doorgaanClick(object sender, EventArgs e)
        {
            NaarTab();
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // The countdown is a plain thread that sleeps 5000 ms and then posts NaarTab to the UI
            // thread. A new countdown starts each time the window attaches.
            var countDownThread = new Thread(() =>
            {
                Thread.Sleep(5000);
                RunOnUiThread(NaarTab);
            });

            countDownThread.Start();

        }

        /// <summary>
        /// Once the banner is gone, for instance after back, the countdown opens nothing.
        /// </summary>
        protected override void OnDestroy()
        {
            doorgegaan = true;
            base.OnDestroy();
        }

        /// <summary>
        /// Starts MainActivity only on the first call. matchId is null if the extra was absent.
        /// </summary>
        public void NaarTab()
        {
            if (!doorgegaan)
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(MainActivity));
                intent.PutExtra("match_id", matchId);
                StartActivity(intent);
                doorgegaan = true;
            }
        }
    }

}
