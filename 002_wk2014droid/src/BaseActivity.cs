/*
 * Base activity for portrait screens: it loads the custom typeface on create, inflates a layout
 * whose title bar shows a lowercase title in that typeface, and starts and stops analytics
 * tracking with the activity's visible lifetime. Subclasses call setActivity after base.OnCreate,
 * since it relies on tf.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using WK2014;
using Android.Graphics;
using Android.Util;
using WK2014.BL;
using Android.Content.Res;
using Android.Support.V4.App;
using Google.Analytics.Tracking;

namespace wk2014.droid
{
    [Activity(Theme = "@style/noAnimTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BaseActivity : FragmentActivity
    {
        public Typeface tf { get; set; }
        public TextView titleText;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // The title bar setup reads tf, so this load has to happen before any setActivity
            // call.
            tf = Typeface.CreateFromAsset(Assets, "Baron Neue.otf");
        }

        public void setFontTextView(TextView txt, Typeface typeface)
        {
            // Any exception from SetTypeface is swallowed, so the caller never sees a failure
            // here.
            try
            {
                txt.SetTypeface(typeface, TypefaceStyle.Normal);
            }
            catch (Exception ex)
            { }
        }

        public void setActivity(int layout, string title)
        {
            // The layout must be set first: initActivity looks up titlebar_title in it, and a
            // layout without that id leaves titleText null, so setting its text throws.
            SetContentView(layout);
            initActivity();
            titleText.Text = title.ToLower();    
        }

        private void initActivity()
        {
            titleText = FindViewById<TextView>(Resource.Id.titlebar_title);
            titleText.Visibility = ViewStates.Visible;
            titleText.SetTypeface(tf, TypefaceStyle.Normal);
            setFontTextView(titleText, tf);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Google Analytics - Enable use of Google Analytics with App
            EasyTracker.GetInstance(this).ActivityStart(this);
            // The dispatch period is in seconds, so queued hits go out every 5 seconds.
            GAServiceManager.Instance.SetLocalDispatchPeriod(5);

        }

        protected override void OnStop()
        {
            base.OnStop();
            // Google Analytics - Disable use of Google Analytics with App
            EasyTracker.GetInstance(this).ActivityStop(this);
        }
    }
}
