/*
 * Shows all news entries in a pull-to-refresh list and inserts a banner row at position 4 when
 * there are more than four entries. OnCreateView inflates the layout, hooks item clicks, wires the
 * refresher and the UpdateFinished handler in initActivity, then fills the list with setData. A
 * pull calls NewsManager.Update; when UpdateFinished fires, the handler reloads the list on the UI
 * thread and stops the spinner. Tapping an entry opens NewsSwipeDetailActivity with that entry's
 * index in the news list.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using WK2014.BL.Managers;
using System.Threading.Tasks;
using WK2014;
using WK2014.DAL;
using WK2014.BL;


namespace wk2014.droid

{
    public class NewsFragment : Android.Support.V4.App.Fragment
    {
        public Context context;
        ListView listView;
        Typeface typeface;
        List<RSSEntry> items;
        View view;
        /// <summary>
        /// Kept in a field so that OnDestroyView can remove the same delegate it added.
        /// </summary>
        EventHandler newsUpdated;

        


        public NewsFragment(Context context, Typeface typeface)
            : base()
        {
            this.context = context;
            this.typeface = typeface;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        private void initActivity()
        {
            SwipeRefreshLayout refresher = view.FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
            // The four color resources the spinner shows while refreshing.
            refresher.SetColorScheme(Resource.Color.orange, Resource.Color.darkblue, Resource.Color.lightblue, Resource.Color.white);
            // RefreshLive returns right after it starts the update; the list reloads and the
            // spinner stops when the data arrives, through UpdateFinished.
            refresher.Refresh += async (sender, e) =>
            {
                await RefreshLive();
            };  
            // A static event; the handler added on each view creation is removed again in
            // OnDestroyView. The Activity null check skips updates while detached.
            newsUpdated = (sender, e) =>
                {
                    AppUtils.Log("UpdateFinished");
                    if (Activity != null)
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            setData();
                            refresher.Refreshing = false;
                        });
                    }


                };
            NewsManager.UpdateFinished += newsUpdated;

        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            view = inflater.Inflate(Resource.Layout.fragment_news, container, false);
            listView = (ListView)view.FindViewById(Resource.Id.newsList);
            listView.ItemClick += onNewsItemClick;
            // The refresher and the handler need the inflated view, so initActivity runs after
            // Inflate.
            initActivity();
            setData();

            return view;
        }

        public override void OnDestroyView()
        {
            NewsManager.UpdateFinished -= newsUpdated;
            base.OnDestroyView();
        }

        private void onNewsItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The banner row opens no article
            if (items[e.Position].Title == "banner")
                return;
            // With the banner at 4, a tap on position 6 sends index 5, while a tap on position 3
            // sends 3.
            Intent intent = new Intent(context, typeof(NewsSwipeDetailActivity));
            // Rows after the banner row sit one place further than their entry in the news list
            intent.PutExtra("index", e.Position > 4 && items[4].Title == "banner" ? e.Position - 1 : e.Position);
            StartActivity(intent);


        }

        /// <summary>
        /// Builds a new adapter from a fresh news list on every call. For example, 10 entries get a
        /// banner row at index 4 and become 11 rows; with four or fewer, or a null list, no banner
        /// is added.
        /// </summary>
        private void setData()
        {
            items = DataManager.GetNewsAll();
            if (items != null && items.Count >4)
            {
                RSSEntry bannerItem = new RSSEntry();
                bannerItem.Title = "banner";
                items.Insert(4,bannerItem);
            }

            var listAdapter = new NewsListAdapter(Activity, items,typeface);
            
            listView.Adapter = listAdapter;
            listAdapter.NotifyDataSetChanged();
            listView.InvalidateViews();
 

            
        }




        /// <summary>
        /// Starts NewsManager.Update and returns 0 right away, without waiting for the update to
        /// finish.
        /// </summary>
        public async Task<int> RefreshLive()
        {
            NewsManager.Update(true);
            AppUtils.Log("updating news...");
            return 0;

        }
    }
}
