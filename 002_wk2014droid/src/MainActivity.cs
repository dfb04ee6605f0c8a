/*
 * Home screen activity: after the base setup it hides the text title, shows the home icon and
 * displays the first fragment.
 */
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
using ByteSmith.WindowsAzure.Messaging;


namespace wk2014.droid
{
    [Activity(Theme = "@style/noAnimTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : BaseHomeActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            setActivity(Resource.Layout.Main);
            SetHome(true);
        }

        public void SetHome(bool animate)
        {
            FindViewById<TextView>(Resource.Id.titlebar_title).Visibility = ViewStates.Gone;
            FindViewById<ImageView>(Resource.Id.home_icon).Visibility = ViewStates.Visible;

            // When the launching intent carries a non-empty match_id extra, that match's report is
            // opened after fragment 0 is shown; a null or empty value skips it.
            string note_matchId = Intent.GetStringExtra("match_id");

            setFragment(0,false);

            if (!string.IsNullOrEmpty(note_matchId))
                getReportItem(note_matchId);

        }

    }

}
