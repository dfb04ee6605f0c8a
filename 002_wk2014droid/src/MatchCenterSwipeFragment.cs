/*
 * Drives the match center screen: a spinner of competitions, a row of three tabs and a ViewPager
 * whose pages follow the chosen competition. OnCreateView inflates the layout, wires up the
 * controls in initActivity, fills the spinner from DataManager.GetCompetitionsGroup and shows
 * competition 0. Each spinner selection rebuilds the page list and adapter through setData. Group
 * competitions (Klasse containing "groep") get results, score and program pages; others get only
 * results and program. The tab-to-page mapping therefore depends on the shared scoreTabVisible
 * flag, and setTab keeps tab styling and pager position in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using WK2014.BL;
using WK2014.DAL;
using Android.OS;
using Android.Graphics;
using Android.Support.V4.View;

namespace wk2014.droid
{
    public class MatchCenterSwipeFragment : Android.Support.V4.App.Fragment
    {
        public Android.Content.Context context = null;
        Spinner spinner;
        Typeface typeface;
        View view;
        /// <summary>
        /// activeTab is the tab currently highlighted. It starts as resultsTab and survives setData
        /// calls, so a new competition reopens on the same tab where that tab still exists.
        /// </summary>
        LinearLayout resultsTab, scoreTab, programTab, activeTab;
        TextView resultsTabText, scoreTabText,programTabText;

        List<Competition> lstGroups;
        
        /// <summary>
        /// True while the score page exists. It decides whether pager position 1 means the score
        /// page or the program page.
        /// </summary>
        bool scoreTabVisible = true;

        /// <summary>
        /// The same list instance is cleared and refilled on each setData call, then handed to a
        /// new adapter.
        /// </summary>
        protected List<MatchCenterSwipeItem> items = new List<MatchCenterSwipeItem>();
        MatchCenterPagerAdapter adapter;
        ViewPager pager;

        public MatchCenterSwipeFragment(Android.Content.Context context, Android.Graphics.Typeface typeface)
        {
            this.context = context;
            this.typeface = typeface;
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        private void initActivity()
        {

            resultsTabText = view.FindViewById(Resource.Id.resultsTabText) as TextView;
            scoreTabText = view.FindViewById(Resource.Id.scoreTabText) as TextView;
            programTabText = view.FindViewById(Resource.Id.programTabText) as TextView;


            resultsTab = view.FindViewById(Resource.Id.resultsTab) as LinearLayout;
            scoreTab = view.FindViewById(Resource.Id.scoreTab) as LinearLayout;
            programTab = view.FindViewById(Resource.Id.programTab) as LinearLayout;
	
			resultsTab.Click += tabClick;
            scoreTab.Click += tabClick;
            programTab.Click += tabClick;

            activeTab = resultsTab;

            // The tags hold enum names as strings. setTab and setData tell the tabs apart by
            // string equality on these tags.
            resultsTab.Tag = Enums.TabMatchCenter.Uitslagen.ToString();
            scoreTab.Tag = Enums.TabMatchCenter.Standen.ToString();
            programTab.Tag = Enums.TabMatchCenter.Programma.ToString();


            resultsTabText.SetTypeface(typeface, TypefaceStyle.Normal);
            scoreTabText.SetTypeface(typeface, TypefaceStyle.Normal);
            programTabText.SetTypeface(typeface, TypefaceStyle.Normal);


            spinner = (Spinner)view.FindViewById(Resource.Id.spinner);
            // The selected position is used directly as an index into lstGroups.
            spinner.ItemSelected += spinner_ItemSelected;

            pager = view.FindViewById<ViewPager>(Resource.Id.fragmentpager);
			
        }

        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
           
            setData(e.Position);
           
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.match_center_swipe, container, false);

            
            initActivity();

            // lstGroups must be loaded before setData(0) below. With an empty list, lstGroups[0]
            // throws ArgumentOutOfRangeException.
            lstGroups = DataManager.GetCompetitionsGroup();

            DropDownListAdapter sadapter = new DropDownListAdapter(Activity, lstGroups, typeface);
            spinner.Adapter = sadapter;

            setData(0);

            return view;
        }

        private void setData(int groep)
        {
            // This competition number is copied into every page item built below.
            string comp = lstGroups[groep].CompNummer;

            

            // The match ignores case. For example, Klasse "Groep A" yields three pages, while a
            // Klasse without "groep" yields two. Only the two-page items set State.
            if (lstGroups[groep].Klasse.ToLower().Contains("groep"))
            {
                scoreTab.Visibility = ViewStates.Visible;

                items.Clear();
                scoreTabVisible = true;

                items.Add(new MatchCenterSwipeItem() { Resource = Resource.Layout.match_center_results, Type = "results", CompNumber = comp });
                items.Add(new MatchCenterSwipeItem() { Resource = Resource.Layout.match_center_score, Type = "score", CompNumber = comp });

                items.Add(new MatchCenterSwipeItem() { Resource = Resource.Layout.match_center_program, Type = "program", CompNumber = comp });
            }
            else
            {
                scoreTab.Visibility = ViewStates.Gone;
                scoreTabVisible = false;

                items.Clear();
                items.Add(new MatchCenterSwipeItem() { Resource = Resource.Layout.match_center_results, Type = "results", CompNumber = comp, State = WK2014.MatchState.Result });
                items.Add(new MatchCenterSwipeItem() { Resource = Resource.Layout.match_center_program, Type = "program", CompNumber = comp, State = WK2014.MatchState.Program });

            }

            // A fresh adapter is built for each competition, and the activity is handed to it
            // before it is attached to the pager.
            adapter = new MatchCenterPagerAdapter(items, typeface);

            adapter.NotifyDataSetChanged();
            adapter.setActivity(this.Activity);
            pager.Adapter = adapter;

            // If the score tab was active but the new competition has no score page, selection
            // falls back to the results tab. Otherwise activeTab is reselected. clicked is true so
            // that the pager moves to the matching page. Example: score tab active, then switch to
            // a non-group competition → results tab, page 0.
            if (!scoreTabVisible)
            {
                if (activeTab.Tag.ToString() == Enums.TabMatchCenter.Standen.ToString())
                {
                    setTab(resultsTab, true);
                }
                else
                {
                    setTab(activeTab, true);
                }
            }
            else
            {
                setTab(activeTab, true);
            }

            // Removing the handler before adding it keeps exactly one subscription, even though
            // setData runs on every spinner change.
            pager.PageSelected -= onPageSelected;
            pager.PageSelected += onPageSelected;
        }

        /// <summary>
        /// Maps a swiped-to page back to its tab. clicked is false, so setTab only restyles and
        /// does not move the pager again. Position 1 is the score page with three pages and the
        /// program page with two.
        /// </summary>
        void onPageSelected(object sender, Android.Support.V4.View.ViewPager.PageSelectedEventArgs e)
        {
            int position = e.Position;
            if (position == 0)
            {
                setTab(resultsTab, false);
            }
            else if (position == 1)
            {
                if (scoreTabVisible)
                {
                    setTab(scoreTab, false);
                }
                else
                {
                    setTab(programTab, false);
                }
            }
            else if (position == 2)
            {
                setTab(programTab, false);
            }
        }

        /// <summary>
        /// Resets all three tabs: hides the child at index 1 of each tab and colours each tab text
        /// orange_light. setTab then highlights the chosen tab.
        /// </summary>
        private void disableAll()
        {
            resultsTab.GetChildAt(1).Visibility = ViewStates.Invisible;
            scoreTab.GetChildAt(1).Visibility = ViewStates.Invisible;
            programTab.GetChildAt(1).Visibility = ViewStates.Invisible;


            resultsTabText.SetTextColor(context.Resources.GetColor(Resource.Color.orange_light));
            scoreTabText.SetTextColor(context.Resources.GetColor(Resource.Color.orange_light));
            programTabText.SetTextColor(context.Resources.GetColor(Resource.Color.orange_light));
        }

        private void tabClick(object sender, EventArgs e)
        {
            setTab(sender, true);
        }

        /// <summary>
        /// sender must be one of the three tab LinearLayouts. setTab assumes child 0 is the
        /// TextView and child 1 is the view it shows. With clicked true it also moves the pager.
        /// Example: without a score page, clicking the program tab selects page 1.
        /// </summary>
        private void setTab(object sender, bool clicked)
        {
            disableAll();

            LinearLayout tab = sender as LinearLayout;

            activeTab = tab;

            tab.GetChildAt(1).Visibility = ViewStates.Visible;

            TextView txt = tab.GetChildAt(0) as TextView;
            txt.SetTextColor(context.Resources.GetColor(Resource.Color.orange));

            if (clicked)
            {
                if (scoreTabVisible)
                {
                    if (tab.Tag.ToString() == Enums.TabMatchCenter.Uitslagen.ToString())
                    {
                        pager.CurrentItem = 0;
                    }
                    else if (tab.Tag.ToString() == Enums.TabMatchCenter.Standen.ToString())
                    {
                        pager.CurrentItem = 1;
                    }
                    else if (tab.Tag.ToString() == Enums.TabMatchCenter.Programma.ToString())
                    {
                        pager.CurrentItem = 2;
                    }
                }
                else
                {
                    if (tab.Tag.ToString() == Enums.TabMatchCenter.Uitslagen.ToString())
                    {
                        pager.CurrentItem = 0;
                    }
                    else if (tab.Tag.ToString() == Enums.TabMatchCenter.Programma.ToString())
                    {
                        pager.CurrentItem = 1;
                    }    
                }
                
            }


        }

    }
}
