/*
 * Builds the home screen. Three tabs choose which list of matches fills a paged score box, and
 * below it sit a news pager, a row of videos and an HTML banner. OnCreateView inflates the layout,
 * and initFragment looks up the views, tags each tab with its TabHome name and hooks tabClick to
 * all three. Each OnResume rebuilds every section from DataManager and selects the Nederland tab,
 * so the data is reloaded whenever the fragment comes back. Tab clicks and resume share
 * setHomePager, which resets all tabs through disableAll and then picks the data by comparing the
 * tab's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using ViewPagerIndicator;
using Android.Webkit;
using WK2014;
using WK2014.DAL;
using WK2014.BL;

namespace wk2014.droid
{
    public class HomeFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// A WebView client that loads a followed link into the same view itself and returns true
        /// to mark the URL as handled.
        /// </summary>
        public class BrowserWebViewClient : WebViewClient
        {
            public BrowserWebViewClient()
            {
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }
        }

        Context context;
        Typeface typeface;
        View view;
        /// Tabs
        LinearLayout nlTab;
        /// <summary>
        /// Each tab layout has its label TextView as child 0 and, as child 1, a view whose
        /// visibility marks the selected tab; setHomePager and disableAll rely on these indexes.
        /// </summary>
        LinearLayout programTab;
        LinearLayout resultTab;
        /// Tabs
        TextView nlTabText;
        TextView programTabText;
        TextView resultTabText;

        /// <summary>
        /// Looked up again and reloaded in setHomeBanner on every resume.
        /// </summary>
        WebView homeBanner;


        /// <summary>
        /// ScoreBox </summary>
        ScorePagerAdapter scorePageAdapter;
        /// <summary>
        /// Set on each setHomePager call to the indicator that follows the newest score pager.
        /// </summary>
        public PageIndicator scoreIndicator;
        ViewPager scoreViewPager;

        /// <summary>
        /// NewsBox </summary>
        NewsPagerAdapter newsPageAdapter;
        public PageIndicator newsIndicator;
        ViewPager newsViewPager;


        LinearLayout videoHolder;

        RelativeLayout noDataView;
        RelativeLayout score_pager;
        TextView noDataText;
        /// <summary>
        /// The layout's own no-data text, saved in initFragment before any tab overwrites
        /// noDataText, so the Nederland tab can put it back.
        /// </summary>
        string nederlandNoDataText;



        /// <summary>
        /// Only the context and the typeface are kept; all views are looked up after inflation.
        /// </summary>
        public HomeFragment(Context context, Typeface typeface)
            : base()
        {
            this.context = context;
            this.typeface = typeface;

        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        private void initActivity() { }
        /// <summary>
        /// initFragment looks up views inside the inflated layout, so it has to run after Inflate
        /// has set view.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            view = inflater.Inflate(Resource.Layout.fragment_home, container, false);

            initFragment();
            initActivity();
            return view;
        }

        /// <summary>
        /// The sender is the tapped tab layout, which setHomePager reads for its Tag and children.
        /// </summary>
        private void tabClick(object sender, EventArgs e)
        {
            setHomePager(sender);
        }

        /// <summary>
        /// The sender has to be a LinearLayout with at least two children and a Tag. Otherwise the
        /// cast yields null, or the child and Tag reads fail.
        /// </summary>
        private void setHomePager(Object sender)
        {
            disableAll();
            var layout = sender as LinearLayout;
            layout.GetChildAt(1).Visibility = ViewStates.Visible;
            TextView tv = layout.GetChildAt(0) as TextView;

            //Creating Pager
            scorePageAdapter = new ScorePagerAdapter(typeface);
            // A fresh adapter is made on each call and assigned to the pager, so the pager never
            // keeps the previous tab's matches. tabIndex and the data are set on it further down.
            scorePageAdapter.setActivity(Activity);
            scorePageAdapter.NotifyDataSetChanged();

            scoreViewPager = view.FindViewById<ViewPager>(Resource.Id.scoreViewPager);
            scoreViewPager.Adapter = scorePageAdapter;
            //Initialising Indicator          
            scoreIndicator = view.FindViewById<CirclePageIndicator>(Resource.Id.scoreIndicator);
            scoreIndicator.SetViewPager(scoreViewPager);
            scoreIndicator.SetCurrentItem(0);


            // The Tag is compared as text with the enum names set in initFragment. For example,
            // programTab carries "Programma" and takes the second branch.
            if (layout.Tag.ToString() == Enums.TabHome.Nederland.ToString())
            {
                tv.SetTextColor(Resources.GetColor(Resource.Color.orange));
                scorePageAdapter.tabIndex = Enums.TabHome.Nederland;
                // With no matches the pager is hidden and the no-data view shown, with the layout's
                // own text, which the other two tabs replace with theirs.
                if (DataManager.GetMatchesNederland().Count <= 0)
                {
                    noDataView.Visibility = ViewStates.Visible;
                    noDataText.Text = nederlandNoDataText;
                    scoreViewPager.Visibility = ViewStates.Gone;
                    score_pager.Visibility = ViewStates.Gone;

                }
                else
                {
                    score_pager.Visibility = ViewStates.Visible;

                    noDataView.Visibility = ViewStates.Gone;
                    scoreViewPager.Visibility = ViewStates.Visible;

                    scorePageAdapter.setData(DataManager.GetMatchesNederland());
                }
            }
            else if (layout.Tag.ToString() == Enums.TabHome.Programma.ToString())
            {
                tv.SetTextColor(Resources.GetColor(Resource.Color.darkblue));
                scorePageAdapter.tabIndex = Enums.TabHome.Programma;
                // The same query with 5 is run twice, first to test for matches and then to fill
                // the adapter.
                if (DataManager.GetMatchesProgramma(5).Count <= 0)
                {
                    noDataView.Visibility = ViewStates.Visible;
                    noDataText.Text = "home_geen_programma".Translate();
                    score_pager.Visibility = ViewStates.Gone;
                    scoreViewPager.Visibility = ViewStates.Gone;

                }
                else
                {
                    score_pager.Visibility = ViewStates.Visible;

                    noDataView.Visibility = ViewStates.Gone;
                    scoreViewPager.Visibility = ViewStates.Visible;
                    scorePageAdapter.setData(DataManager.GetMatchesProgramma(5));
                }


            }
            else if (layout.Tag.ToString() == Enums.TabHome.Uitslagen.ToString())
            {
                tv.SetTextColor(Resources.GetColor(Resource.Color.darkblue));
                scorePageAdapter.tabIndex = Enums.TabHome.Uitslagen;
                // As with Programma, an empty result hides both pager views and shows the
                // translated no-results text.
                if (DataManager.GetMatchesUitslagen(5).Count <= 0)
                {
                    score_pager.Visibility = ViewStates.Gone;
                    noDataView.Visibility = ViewStates.Visible;
                    scoreViewPager.Visibility = ViewStates.Gone;
                    noDataText.Text = "home_geen_uitslagen".Translate();
                }
                else
                {
                    score_pager.Visibility = ViewStates.Visible;
                    noDataView.Visibility = ViewStates.Gone;
                    scoreViewPager.Visibility = ViewStates.Visible;
                    scorePageAdapter.setData(DataManager.GetMatchesUitslagen(5));
                }


            }
            else
            {
                // A Tag matching none of the three names only colors the label. The new adapter
                // gets no tabIndex and no data.
                tv.SetTextColor(Resources.GetColor(Resource.Color.darkblue));
            }
        }

        /// <summary>
        /// Disabling all tabs
        /// </summary>   
        private void disableAll()
        {

            // Hides each tab's child 1 and dims every label. setHomePager then restores only the
            // chosen tab.
            nlTab.GetChildAt(1).Visibility = ViewStates.Invisible;
            programTab.GetChildAt(1).Visibility = ViewStates.Invisible;
            resultTab.GetChildAt(1).Visibility = ViewStates.Invisible;

            nlTabText.SetTextColor(Resources.GetColor(Resource.Color.halflighter));
            programTabText.SetTextColor(Resources.GetColor(Resource.Color.halflighter));
            resultTabText.SetTextColor(Resources.GetColor(Resource.Color.halflighter));
        }

        /// <summary>
        /// Builds a news pager with its indicator from DataManager.GetNewsHome.
        /// </summary>
        private void setHomeNews()
        {
            AppUtils.Log("AANROEPEN SET HOME NIEUWS");

            List<RSSEntry> items = DataManager.GetNewsHome();
            // With no news items nothing is built, and the news pager and its indicator are left
            // as they were.
            if (items.Count != 0)
            {
                newsPageAdapter = new NewsPagerAdapter(typeface, items);

                newsPageAdapter.setActivity(Activity);
                newsPageAdapter.NotifyDataSetChanged();

                newsViewPager = view.FindViewById<ViewPager>(Resource.Id.newsViewPager);
                newsViewPager.Adapter = newsPageAdapter;
                //Initialising Indicator
                newsIndicator = view.FindViewById<CirclePageIndicator>(Resource.Id.newsIndicator);
                newsIndicator.SetViewPager(newsViewPager);
                newsIndicator.SetCurrentItem(0);
            }

        }
        /// <summary>
        /// Turns each video into a row through the list adapter's GetView with no recycled view,
        /// then adds the rows straight into videoHolder.
        /// </summary>
        private void setHomeVideo()
        {
            List<Video> itemsVideo = DataManager.GetVideosHome();
            var listAdapter = new VideosHomeListAdapter(Activity, itemsVideo, typeface);
            // Clearing first keeps a repeated resume from adding the same rows again.
            videoHolder.RemoveAllViews();

            for (int i = 0; i < itemsVideo.Count(); i++)
            {

                View item = listAdapter.GetView(i, null, null);
                videoHolder.AddView(item);
                var lay = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                // Every row gets the same weight, so the rows share any leftover space in
                // videoHolder equally.
                lay.Weight = 33;
                item.LayoutParameters = lay;
            }

        }

        /// <summary>
        /// Loads banner HTML produced by Utils as a string. JavaScript is switched on before
        /// LoadData, so scripts in that HTML can run.
        /// </summary>
        private void setHomeBanner()
        {

            homeBanner = view.FindViewById(Resource.Id.homeBanner) as WebView;
            homeBanner.Settings.JavaScriptEnabled = true;
            homeBanner.LoadData(Utils.GetBannerHtml(BannerType.Home, DeviceType.Android), "text/html; charset=UTF-8", null);

        }

        /// <summary>
        /// Fills the fields that setHomePager and disableAll use, so it must run before the first
        /// OnResume.
        /// </summary>
        private void initFragment()
        {
            videoHolder = view.FindViewById<LinearLayout>(Resource.Id.videoHolder);
            nlTabText = view.FindViewById(Resource.Id.nlTabText) as TextView;
            programTabText = view.FindViewById(Resource.Id.programTabText) as TextView;
            resultTabText = view.FindViewById(Resource.Id.resultTabText) as TextView;

            nlTabText.SetTypeface(typeface, TypefaceStyle.Normal);
            programTabText.SetTypeface(typeface, TypefaceStyle.Normal);
            resultTabText.SetTypeface(typeface, TypefaceStyle.Normal);

            nlTab = view.FindViewById(Resource.Id.nlTab) as LinearLayout;
            programTab = view.FindViewById(Resource.Id.programTab) as LinearLayout;
            resultTab = view.FindViewById(Resource.Id.resultTab) as LinearLayout;



            // Tags hold the enum names as strings, the exact values setHomePager compares against.
            nlTab.Tag = Enums.TabHome.Nederland.ToString();
            programTab.Tag = Enums.TabHome.Programma.ToString();
            resultTab.Tag = Enums.TabHome.Uitslagen.ToString();

            nlTab.Click += tabClick;
            programTab.Click += tabClick;
            resultTab.Click += tabClick;

            score_pager = view.FindViewById(Resource.Id.score_pager) as RelativeLayout;
            noDataView = view.FindViewById(Resource.Id.noDataView) as RelativeLayout;
            noDataText = view.FindViewById(Resource.Id.noDataText) as TextView;
            // Read here, before any tab click can replace noDataText's content.
            nederlandNoDataText = noDataText.Text;
            noDataText.SetTypeface(typeface, TypefaceStyle.Normal);

        }

        //______ Lifecycle
        public override void OnResume()
        {
            base.OnResume();
            // Passing nlTab selects the Nederland tab each time the fragment resumes, whichever
            // tab was chosen before.
            setHomePager(nlTab);
            setHomeNews();
            setHomeVideo();
            setHomeBanner();
        }
    }
}
