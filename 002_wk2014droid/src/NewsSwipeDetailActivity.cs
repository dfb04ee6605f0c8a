/*
 * Portrait activity that shows every news entry in a swipeable pager. It opens at the entry whose
 * index the launching Intent passed. OnCreate has setActivity install the layout before
 * initActivity runs, so FindViewById can find the pager. The typeface tf comes from BaseActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using WK2014.BL;
using WK2014.DAL;
using Android.Support.V4.View;

namespace wk2014.droid
{
    [Activity(Theme = "@style/noAnimTheme", ScreenOrientation = ScreenOrientation.Portrait)]

    public class NewsSwipeDetailActivity : BaseActivity
    {
        private ViewPager newsPager;
        private int index;
      
        protected override void OnCreate(Bundle bundle)        
        {
            base.OnCreate(bundle);
            setActivity(Resource.Layout.NewsSwipeDetail, "nieuws");
            initActivity();
        }

        void initActivity() {

            newsPager = FindViewById<ViewPager>(Resource.Id.newsPager);

            // The value -1 means the extra was absent; the pager then stays on its first page.
            index = Intent.GetIntExtra("index", -1);

            var entries = DataManager.GetNewsAll();

            // If GetNewsAll returns null, no adapter is set and the pager stays empty.
            if (entries != null)
            {
                var newsPagerAdapter = new NewsDetailsPagerAdapter(tf, entries);
                newsPagerAdapter.setActivity(this);
                newsPager.Adapter = newsPagerAdapter;
                if (index != -1)
                    newsPager.CurrentItem = index;
                
            }

        }

    }
}
