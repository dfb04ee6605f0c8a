/*
 * Static helpers for the Android screens: pixel conversions and banner sizing from the default
 * display, string settings kept in one shared preferences file, connectivity checks, and
 * background loading of an image into an ImageView. DownloadImage works with list adapters through
 * the view's Tag, which holds the URL a row currently wants, so a slow load for a reused row is
 * dropped instead of drawn.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using MonoTouch.Dialog.Utilities;
using Android.Widget;
using Android.Util;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.Views;
using WK2014.BL;
using Java.Net;
using wk2014.droid.AL;

namespace wk2014.droid
{
    static class AppUtils
    {
        //this function can be used to measure width in device independent pixel where the dp param can hold any integer.
        public static int CalculateDpToPx(int dp)
        {
            // Convert.ToInt32 rounds to the nearest whole pixel, ties to even: at density 1.5, 5
            // dp gives 7.5 and returns 8.
            return Convert.ToInt32(TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, Android.Content.Res.Resources.System.DisplayMetrics));
        }

        /// <summary>
        /// Full width of the default display in pixels; GetScreenWidth reads the same display
        /// through Display.Width.
        /// </summary>
        public static int getWidth(Activity a)
        {
            var display = a.WindowManager.DefaultDisplay;
            DisplayMetrics metrics = new DisplayMetrics();
            display.GetMetrics(metrics);
            return metrics.WidthPixels;
            
        }

        public static void setInstelling(Context context, string item, string waarde)
        {
            // setInstelling and getInstelling both open the file named by
            // ApplicationSettings.PREFS_KEY, so a value written under a key is read back by the
            // same key; Commit writes it before returning.
            var prefs = context.GetSharedPreferences(ApplicationSettings.PREFS_KEY, FileCreationMode.Append);
            var pref = prefs.Edit();
            pref.PutString(item, waarde);
            pref.Commit();
        }
        public static string getInstelling(Context context, string item, string def)
        {
            var prefs = context.GetSharedPreferences(ApplicationSettings.PREFS_KEY, FileCreationMode.Append);
            return prefs.GetString(item, def);
        }

        public static int getBannerHeight(Activity a)
        {
            int width = getWidth(a);
            // Scales a 640 by 120 shape to the screen width, so height is width × 120 / 640: a
            // 1080 px wide screen gives 202.5, truncated to 202.
            double ratio = 640.00 / width;
            return (int)(120.00 / ratio);
        }

        public static int GetScreenWidth(Activity context)
        {
            Display display = context.WindowManager.DefaultDisplay;
            return display.Width;
             
        }

        public static void DownloadImage(Activity a, ImageView iv, string url, bool show = true)
        {
            if (string.IsNullOrEmpty(url))
                return;
            
            // A malformed URL throws here, before the try, so the exception goes to the caller.
            System.Uri uri = new System.Uri(url);
            try
            {
                ImageWrapper iWrapper = new ImageWrapper(iv, a);
                // The tag records which URL this view last asked for, since list rows reuse their
                // views. A list row sets it on the UI thread before it queues this call, so a late
                // call for an older URL finds another one there and leaves the view alone.
                if (iv.Tag == null)
                    iv.Tag = url;
                else if (iv.Tag.ToString() != url)
                    return;
                var imageDrawable = ImageLoader.DefaultRequestImage(uri, iWrapper);

                // A null drawable, or show set to false, leaves the view untouched.
                if (imageDrawable != null && show)
                {
                    a.RunOnUiThread(() =>
                    {
                        // Views may only be changed on the UI thread, and the tag is checked again
                        // here because the row can be rebound between the load and this callback.
                        if (iv.Tag.ToString() == url)
                            iv.SetImageDrawable(imageDrawable);
                    });
                }
            }
            catch (Exception ex)
            {
                Log("Fout downloadImage " + url + " - " + ex.ToString());
            }
        }

        public static bool isSiteAvailable()
        {
            URL Url;
            try
            {
                Url = new URL("http://www.google.com");
                var urlConn = (Java.Net.HttpURLConnection)Url.OpenConnection();
                urlConn.RequestMethod = "GET";
                urlConn.SetRequestProperty("Connection", "close");
                // Connect gives up after 1000 ms; any exception, a timeout included, ends in the
                // false below.
                urlConn.ConnectTimeout = 1000;
                urlConn.Connect();

                Java.Net.HttpStatus rc = urlConn.ResponseCode;

                // Only a status from 200 to 399 counts as reachable, so redirects pass and client
                // or server errors fail.
                if (rc >= Java.Net.HttpStatus.BadRequest || rc < Java.Net.HttpStatus.Ok)
                {
                    Log(Url.ToString() + " NIET BESCHIKBAAR");
                    return false;
                }

                Log(Url.ToString() + " BESCHIKBAAR");
                return true;
            }
            catch (Exception ex)
            {
                Log(ex.Message);
            }

            return false;
        }

        public static bool isNetworkAvailable(Context context)
        {
            bool available = false;
            if (context != null)
            {
                var connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
                var netInfo = connectivityManager.GetAllNetworkInfo();
                // True as soon as one entry reports connected; a null context or an empty list
                // leaves it false.
                foreach (var info in netInfo)
                {
                    if (info.IsConnected)
                    {
                        available = true;
                        break;
                    }
                }
            }
            return available;
        }

        public static void Log(string text)
        {
        }
    }
}
