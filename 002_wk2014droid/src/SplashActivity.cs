using Android.App;
using Android.Content;
using Android.OS;
using Gcm.Client;
using WK2014;
using WK2014.DAL;

namespace wk2014.droid
{
    /// <summary>
    /// Launcher: registers for push, loads the data and then shows the splash banner.
    /// Opened from a notification it passes the match number on.
    /// </summary>
    [Activity(MainLauncher = true, Theme = "@style/noAnimTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SplashLayout);

            string matchId = Intent.GetStringExtra("match_id");

            GcmClient.CheckDevice(this);
            GcmClient.CheckManifest(this);
            GcmClient.Register(this, MyBroadcastReceiver.SENDER_IDS);

            // The banner follows when loading ends, also when the servers could not be reached
            AppData.CreateDataCache(true).OnAlways(() => RunOnUiThread(() =>
            {
                Intent intent = new Intent();
                intent.SetClass(this, typeof(SplashBanner));
                intent.PutExtra("banner", Utils.GetBannerHtml(BannerType.Splash, DeviceType.Android));
                intent.PutExtra("match_id", matchId);
                StartActivity(intent);
            }));
        }
    }
}
