/*
 * Builds a portrait activity with a central content area, a left slide-in navigation menu and a
 * right slide-in panel listing today's matches. OnCreate loads the shared typeface, and
 * setActivity must run after it, because initActivityBase passes that typeface on, looks up the
 * views, fills the menu and starts the first live request. Choosing a menu item makes setFragment
 * build the fragment for that item's ScreenType and place it in HomeContentFrame through
 * switchFragment. The menus open by sliding mainLayout sideways, using measured widths that are
 * only known after the first window focus. OnBackPressed steps back through browser history, then
 * to the home screen, then closes a menu, and only then leaves. MatchListAdapter renders match
 * rows and puts one ad banner row among them.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using WK2014;
using System.Threading.Tasks;
using Android.Animation;
using Android.Support.V4.App;
using Google.Analytics.Tracking;
using Android.Graphics;
using System.Threading;
using Android.Webkit;
using WK2014.DAL;
using WK2014.BL;
using Android.Content.Res;
using Android.Support.V4.Widget;
 
namespace wk2014.droid
{
    /// <summary>
    /// Portrait only. Content fragments are swapped into one frame, and the two side menus are
    /// shown by moving mainLayout rather than by starting other activities.
    /// </summary>
    [Activity(Theme = "@style/noAnimTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	public class BaseHomeActivity : FragmentActivity
	{
		/// <summary>
		/// The widths of the two buttons, subtracted from the screen width, give the menu widths,
		/// so each button stays visible when its menu is out.
		/// </summary>
		RelativeLayout rightMenuButton;
		RelativeLayout leftMenuButton;

		RelativeLayout leftMenu;
		public RelativeLayout rightMenu;

		RelativeLayout mainLayout;
		LinearLayout noLiveDataView;
		RelativeLayout topBar;

		TextView liveTitle;
		TextView titleText;
		ImageView homeIcon;
		/// <summary>
		/// Shares positions with the menu list rows, so a click position from menuList indexes
		/// straight into this list.
		/// </summary>
		List<MenuItem> menuItems = new List<MenuItem> ();
        /// <summary>
        /// Set by setFragment and by OnBackPressed; it decides whether back navigates inside a web
        /// page, returns home or closes the app.
        /// </summary>
        ScreenType currentScreenType;

        /// <summary>
        /// Loaded in OnCreate and handed to every fragment and list adapter built here.
        /// </summary>
        public Typeface tf { get; set; }
        public Typeface tf_bold { get; set; }
        public Typeface tf_italic { get; set; }
        public Typeface tf_bold_italic { get; set; }
        public Typeface tf_black { get; set; }
        public Typeface tf_black_italic { get; set; }

		MenuListAdapter menuListAdapter;
		ListView menuList;

		LiveListAdapter liveListAdapter;
		ListView liveList;

		/// <summary>
		/// The first switchFragment call adds a fragment to the empty frame; every later call
		/// replaces it.
		/// </summary>
		bool fragmentActive = false;

		/// <summary>
		/// -1 means no menu position is shown, so setFragment builds a fragment for any position,
		/// including 0.
		/// </summary>
		int currentIndex = -1;
		/// <summary>
		/// True while mainLayout is shifted right by leftMenuWidth; flipped as soon as a slide
		/// starts, not when it ends.
		/// </summary>
		bool leftMenuOut = false;
		/// <summary>
		/// True while mainLayout is shifted left by rightMenuWidth.
		/// </summary>
		bool rightMenuOut = false;
		/// <summary>
		/// On these versions menus are placed and moved through layout margins instead of SetX and
		/// an ObjectAnimator.
		/// </summary>
		bool oldPhone = false;

		/// <summary>
		/// Lets OnWindowFocusChanged size the menus and attach the button handlers only once.
		/// </summary>
		bool firstInit = true;

		/// <summary>
		/// The most recent request made by getLive; each call replaces it.
		/// </summary>
		AppResult<List<Match>> liveResult;

		ObjectAnimator animator;
		/// <summary>
		/// Zero until the first window focus sets them, so toggling a menu earlier would move
		/// mainLayout by zero.
		/// </summary>
		int leftMenuWidth;
		int rightMenuWidth;

		/// <summary>
		/// Slide duration in milliseconds, passed to ObjectAnimator.SetDuration.
		/// </summary>
		const int layoutSpeed = 150;

		Tracker tracker;

		protected override void OnCreate (Bundle bundle)
		{
			// The saved state is not handed on: the system would rebuild the shown fragment from it,
			// and the fragments have no empty constructor. OnCreate shows the home screen anew.
			base.OnCreate (null);

			// The field starts false, so this simply stores whether the device runs Honeycomb or
			// older.
			oldPhone |= Build.VERSION.SdkInt <= BuildVersionCodes.Honeycomb;

			tf = Typeface.CreateFromAsset( Assets,"Baron Neue.otf");
		}

		/// <summary>
		/// Any exception is swallowed, for example a null TextView when the current layout lacks
		/// one of the ids looked up in initActivityBase, so one missing label does not stop setup.
		/// </summary>
		protected void setFontTextView(TextView txt, Typeface  typeface)
		{
			try
			{
				txt.SetTypeface(typeface, TypefaceStyle.Normal);

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The layout must contain every id that initActivityBase looks up, because most of those
		/// views are used without a null check.
		/// </summary>
		public void setActivity(int layout)
		{
			SetContentView (layout);
			initActivityBase ();
		}

		/// <summary>
		/// Requests today's matches. On success setLive runs on the UI thread. On error the
		/// placeholder is shown. In every case the pull-to-refresh spinner is stopped afterwards.
		/// </summary>
		void getLive()
		{
			liveResult = AppData.GetMatchesToday();
			liveResult.OnSuccess(matches => this.RunOnUiThread(() => setLive (matches)));
			liveResult.OnError (ex => {
				noLiveDataView.Visibility = ViewStates.Visible;
				liveList.Visibility = ViewStates.Invisible;
			});
			liveResult.OnAlways (() => { 
				RunOnUiThread (() => FindViewById<SwipeRefreshLayout> (Resource.Id.swiperefresh).Refreshing = false);
			});
		}

		/// <summary>
		/// With zero matches the placeholder replaces the list. Otherwise a new adapter is built
		/// over the returned list, so each refresh replaces the rows completely.
		/// </summary>
		void setLive (List<Match> matches)
		{
			var count = matches.Count;
			if(count == 0)
			{
				noLiveDataView.Visibility = ViewStates.Visible;
				liveList.Visibility = ViewStates.Gone;
			}
			else
			{
				liveListAdapter = new LiveListAdapter (this, matches, tf);
				liveList.Adapter = liveListAdapter;
				noLiveDataView.Visibility = ViewStates.Gone;
				liveList.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// The position indexes the list the shown adapter was built from, not a newer request.
		/// </summary>
		void liveItemClick (object sender, ListView.ItemClickEventArgs e)
		{
            // The match's WedstrijdNummer is the id the report screen is opened with.
            getReportItem(liveListAdapter[e.Position].WedstrijdNummer);
		}

        /// <summary>
        /// Opens MatchReportSwipeActivity, which receives the id as the "id" string extra.
        /// </summary>
        public void getReportItem(string reportId)
        {
            Intent intent = new Intent(this, typeof(MatchReportSwipeActivity));
            intent.PutExtra("id", reportId);
            StartActivity(intent);
        }

        void showReportItem(MatchReport report, string reportId)
        {
            Intent intent = new Intent(this, typeof(MatchReportSwipeActivity));
            intent.PutExtra("id", reportId);
            StartActivity(intent);
        }

		/// <summary>
		/// Needs at least one menu item, since item 0 is marked selected before the list is shown.
		/// Single choice mode keeps one row highlighted.
		/// </summary>
		void setMenu()
		{
            menuItems = DataManager.GetMenuItems();

			menuListAdapter = new MenuListAdapter (this, menuItems, tf);
			menuListAdapter [0].Selected = true;
			menuList.Adapter = menuListAdapter;
			menuList.ChoiceMode = ChoiceMode.Single;
		}

		/// <summary>
		/// animate is true here, so after the fragment switch any open menu slides shut. Tapping
		/// the current item instead just toggles the left menu.
		/// </summary>
		void menuItemClick (object sender, ListView.ItemClickEventArgs e)
		{
			selectMenuItem(e.Position);
            setFragment(e.Position,true);
		}
        
		/// <summary>
		/// Clears the flag on every item and then sets it on the one at index, so exactly one item
		/// ends up selected. NotifyDataSetChanged redraws the rows.
		/// </summary>
		void selectMenuItem(int index)
		{
			for(int i=0; i < menuListAdapter.Count; i++)
				menuListAdapter[i].Selected = false;

			menuListAdapter [index].Selected = true;
			menuListAdapter.NotifyDataSetChanged();
		}

        /// <summary>
        /// If position differs from currentIndex, the title is set, a new fragment for the item's
        /// type is shown and currentIndex moves. If position equals currentIndex, no fragment is
        /// rebuilt; with animate the left menu toggles, so tapping the item already shown just
        /// closes the menu.
        /// </summary>
        public void setFragment(int position,bool animate)
        {

            // The screen type is recorded even when position is unchanged and no fragment is
            // built.
            ScreenType newType = menuItems[position].Type;
            currentScreenType = newType;





            if (position != currentIndex)
            {
                // Other screens show the item's title in lower case; HOME shows the home icon in
                // place of a title.
                if (newType != ScreenType.HOME)
                    setTitle(menuItems[position].Titel.ToLower());
                else
                    setTitle(null);


                // A type with no case here, such as Xtra, puts no new fragment in the frame, yet
                // currentIndex still moves to position below.
                switch (newType)
                {
                    case ScreenType.HOME:
                        switchFragment(new HomeFragment(this, tf), animate);
                        break;

                    case ScreenType.NIEUWS:
                        switchFragment(new NewsFragment(this, tf), animate);
                        break;

                    case ScreenType.MATCHCENTER:
                        switchFragment(new MatchCenterSwipeFragment(this, tf), animate);
                        break;
                    case ScreenType.SPEELSCHEMA:
                        switchFragment(new TournamentFragment(this, tf), animate);
                        break;

                    // Trending reuses the news screen.
                    case ScreenType.Trending:
                        switchFragment(new NewsFragment(this, tf), animate);
                        break;

                    // These four types show a fixed web page in a BrowserFragment, and
                    // OnBackPressed steps back through that page's history.
                    case ScreenType.TWITTER:
                        switchFragment(new BrowserFragment(this, tf, "https://mobile.twitter.com/ExampleTeam"), animate);
                        break;

                    case ScreenType.FACEBOOK:
                        switchFragment(new BrowserFragment(this, tf, "https://www.facebook.com/exampleteam"), animate);
                        break;

                    case ScreenType.INSTAGRAM:
                        switchFragment(new BrowserFragment(this, tf, "http://instagram.com/exampleteam"), animate);
                        break;

                    case ScreenType.VIDEOS:
                        switchFragment(new BrowserFragment(this, tf, "https://www.youtube.com/user/exampleteam"), animate);
                        break;


                    case ScreenType.SPEELSTEDEN:
                        switchFragment(new CitiesFragment(this, tf), animate);
                        break;

                    case ScreenType.DEELNEMERS:
                        switchFragment(new ParticipantsFragment(this, tf), animate);
                        break;


                    // Needs at least one page. Several pages open a MoreFragment listing them;
                    // exactly one page shows its Html directly.
                    case ScreenType.HTMLPAGINA:
                        // More Pages
                        if (menuItems[position].Paginas.Count > 1)
                        {
                            Boolean showShirt = false;
                            // The shirt option is turned on only for the item titled "meer",
                            // compared in lower case.
                            if (menuItems[position].Titel.ToLower() == "meer")
                                showShirt = true;

                            switchFragment(new MoreFragment(this, tf, menuItems[position].Paginas, showShirt), animate);
                        }

                        else
                            switchFragment(new HtmlFragment(this, tf, menuItems[position].Paginas[0].Html), animate);
                        break;
                }

                // Recorded only after the switch, so a second tap on the same item goes to the
                // else branch below.
                currentIndex = position;
            }
            else
            {
                // Without animate, choosing the current item again does nothing.
                if (animate)
                    toggleLeftMenu();
            }
        }

		/// <summary>
		/// A null title hides the text and shows the home icon; any other value, even empty, shows
		/// the text.
		/// </summary>
		void setTitle(string title)
		{
			if (title != null) 
			{
				titleText.Visibility = ViewStates.Visible;
				homeIcon.Visibility = ViewStates.Gone;
				titleText.Text = title;
			}
			else
			{
				titleText.Visibility = ViewStates.Gone;
				homeIcon.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// Puts fragment into HomeContentFrame, reports its class name to analytics and commits.
		/// With animate it then slides shut whichever menus are out. All calls in this file leave
		/// addToStack false, so back navigation is handled by OnBackPressed rather than the
		/// fragment back stack.
		/// </summary>
		void switchFragment(Android.Support.V4.App.Fragment fragment, bool animate, bool addToStack = false)
		{
			var transaction = SupportFragmentManager.BeginTransaction ();

			if(!fragmentActive)
			{
				transaction.Add (Resource.Id.HomeContentFrame, fragment);
				fragmentActive = true;
			}
			else
			{
				transaction.Replace(Resource.Id.HomeContentFrame, fragment);
			}

            if (addToStack)
                transaction.AddToBackStack(null);

            
			// Java's Class.toString gives "class " followed by the class name; stripping the
			// prefix leaves the bare name as the tracked screen name.
			var fragmentName = fragment.Class.ToString().Replace("class ", string.Empty);
            track(fragmentName);

			// Commit only schedules the change; the fragment appears on a later pass of the main
			// thread.
			transaction.Commit ();
			
			if(animate)
			{
				if (leftMenuOut)
					toggleLeftMenu ();

				if (rightMenuOut)
					toggleRightMenu ();
			}
		}

		/// <summary>
		/// View widths are measured by the first time the window gains focus, so this is where menu
		/// sizes are computed. Example: a 720 px screen with a 96 px left button gives
		/// leftMenuWidth 720 - 96 = 624.
		/// </summary>
		public override void OnWindowFocusChanged (bool hasFocus)
		{			
			if (hasFocus && firstInit)
			{
                leftMenuWidth = AppUtils.GetScreenWidth(this) - leftMenuButton.Width;
                rightMenuWidth = AppUtils.GetScreenWidth(this) - rightMenuButton.Width;

				var leftLayoutParams = new RelativeLayout.LayoutParams (leftMenuWidth, ViewGroup.LayoutParams.MatchParent);
				var rightLayoutParams = new RelativeLayout.LayoutParams (rightMenuWidth, ViewGroup.LayoutParams.MatchParent);

				// The right menu starts at the right button's width, so when mainLayout slides
				// left by rightMenuWidth the menu fills the screen beside the button.
				if (oldPhone) 
				{
					rightLayoutParams.LeftMargin = rightMenuButton.Width;
				} 
				else 
				{					
					rightMenu.SetX (rightMenuButton.Width);
				}

				rightMenu.LayoutParameters = rightLayoutParams;
				leftMenu.LayoutParameters = leftLayoutParams;

				// Attached inside the firstInit block so that later focus changes do not add extra
				// handlers, which would toggle a menu twice per tap.
				if (rightMenuButton != null)
				{
					rightMenuButton.Click += delegate 
					{
						toggleRightMenu();
					};
				}

				if (leftMenuButton != null)
				{
					leftMenuButton.Click += delegate 
					{
						toggleLeftMenu();					
					};
				}

				// Cleared last, so none of the setup above repeats on later focus gains.
				firstInit = false;
			}
		}

		public void ShowButtons(bool show)
		{
            ShowLeftMenuButton(show);
			ShowRightMenuButton(show);
		}

        public void ShowLeftMenuButton(bool show)
        {
            leftMenuButton.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

		public void ShowRightMenuButton(bool show)
		{
			rightMenuButton.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// color must be a string that Color.ParseColor accepts, such as "#RRGGBB" or "#AARRGGBB";
        /// otherwise it throws.
        /// </summary>
        public void SetBarColor(string color)
        {
            topBar.SetBackgroundColor(Color.ParseColor(color));
        }
        
        /// <summary>
        /// Returns as soon as the request has started; the result and the end of the spinner come
        /// through the callbacks that getLive attaches.
        /// </summary>
        public async Task RefreshLive()
        {         
            getLive();
        }

        /// <summary>
        /// Looks up the views and wires the list handlers before setMenu and getLive, because both
        /// of those use menuList, liveList and noLiveDataView.
        /// </summary>
        void initActivityBase()
		{
            var refresher = FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefresh);
         
            // SetColorScheme takes color resource ids, not color values.
            refresher.SetColorScheme(Resource.Color.pull_to_refresh_oranje
                , Resource.Color.pull_to_refresh
                , Resource.Color.pull_to_refresh_oranje_lighter
                , Resource.Color.pull_to_refresh_darker
            );

            // The spinner is stopped in getLive, once the request has ended.
            refresher.Refresh += async (a, e) =>
            {
                await RefreshLive();
            };

            rightMenuButton = FindViewById<RelativeLayout>(Resource.Id.righMenuButton);
            leftMenuButton = FindViewById<RelativeLayout>(Resource.Id.leftMenuButton);

            mainLayout = FindViewById<RelativeLayout>(Resource.Id.mainLayout);
            rightMenu = FindViewById<RelativeLayout>(Resource.Id.rightMenu);
            leftMenu = FindViewById<RelativeLayout>(Resource.Id.leftMenu);

            topBar = FindViewById<RelativeLayout>(Resource.Id.topBar);

            titleText = FindViewById<TextView>(Resource.Id.titleText);
            titleText.Visibility = ViewStates.Visible;
            titleText.SetTypeface(tf, TypefaceStyle.Normal);
            homeIcon = FindViewById<ImageView> (Resource.Id.imgViewBackHome);
            homeIcon.Visibility = ViewStates.Gone;

            menuList = FindViewById<ListView> (Resource.Id.MenuList);
            menuList.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs> (menuItemClick);

            liveList = FindViewById<ListView> (Resource.Id.live_form_list);
            liveList.Focusable = false;
            liveList.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs> (liveItemClick);
            liveTitle = FindViewById<TextView> (Resource.Id.liveTitle);

            setFontTextView (titleText, tf);
            setFontTextView (liveTitle, tf);
            setFontTextView (FindViewById<TextView> (Resource.Id.PeilingTitel), tf);

            noLiveDataView = FindViewById<LinearLayout> (Resource.Id.noLiveDataView);

            // Builds the menu and marks item 0, but shows no fragment.
            setMenu ();
            getLive();
		}

		/// <summary>
		/// Moves layout's translationX from moveFrom to moveTo over speed milliseconds and calls
		/// complete when the animation ends. Each call overwrites the animator field.
		/// </summary>
		void startAnimating(RelativeLayout layout, float moveFrom, float moveTo, int speed, Action complete = null)
		{
			animator = ObjectAnimator.OfFloat (layout, "translationX", new float[] { moveFrom, moveTo });
			animator.SetDuration (speed);
			animator.AnimationEnd += (sender, e) => {
				if (complete != null)
					complete ();
			};
			animator.Start();
		}

		/// <summary>
		/// On newer devices a thread only posts startAnimating back to the UI thread, so the slide
		/// is animated. On old devices the move is instant: a screen-wide layout gets left margin
		/// moveTo and right margin -moveTo, e.g. moveTo 624 gives margins 624 and -624, so it
		/// shifts without shrinking, and complete runs at once.
		/// </summary>
		void animateMainLayout(RelativeLayout layout, float moveFrom, float moveTo, int speed, Action complete = null)
		{
			if (!oldPhone)
			{
				new Thread(new ThreadStart(delegate
				{
					RunOnUiThread(() => startAnimating(layout, moveFrom, moveTo, speed, complete));
				})).Start();
			}
			else
			{
				RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams(AppUtils.GetScreenWidth(this), ViewGroup.LayoutParams.MatchParent);
				param.SetMargins((int)(moveTo), 0, -(int)(moveTo), 0);
				layout.LayoutParameters = param;

				if (complete != null)
					complete ();
			}
		}
			
		/// <summary>
		/// Passed as the completion of the closing slide, so the menu stays visible until
		/// mainLayout has covered it again.
		/// </summary>
		void hideLeftMenu()
		{
			leftMenu.Visibility = ViewStates.Gone;
		}

		void hideRightMenu()
		{
			rightMenu.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Made visible before mainLayout slides away from it, and each opening reports a view and
		/// fetches fresh match data.
		/// </summary>
		void showRightMenu()
		{
			rightMenu.Visibility = ViewStates.Visible;
			track ("wk2014.droid.LiveScreen");
			getLive ();
		}

		void showLeftMenu()
		{
			leftMenu.Visibility = ViewStates.Visible;
			track ("wk2014.droid.MenuScreen");
		}

		/// <summary>
		/// Opening shows the menu and then slides mainLayout right by leftMenuWidth; closing slides
		/// it back to 0 and hides the menu at the end.
		/// </summary>
		void toggleLeftMenu()
		{
			if (leftMenuOut) 
			{
				animateMainLayout (mainLayout, leftMenuWidth, 0,  layoutSpeed, hideLeftMenu);
				leftMenuOut = false;
			}
			else
			{
				showLeftMenu ();
				animateMainLayout (mainLayout, 0, leftMenuWidth, layoutSpeed);
				leftMenuOut = true;
			}
		}

		/// <summary>
		/// Mirrors toggleLeftMenu with negative offsets, since the right menu is revealed by moving
		/// mainLayout left.
		/// </summary>
		void toggleRightMenu()
		{
			if (rightMenuOut) 
			{
				animateMainLayout (mainLayout, -rightMenuWidth, 0, layoutSpeed, hideRightMenu);
				rightMenuOut = false;
			}
			else
			{
				showRightMenu ();
				animateMainLayout (mainLayout, 0, -rightMenuWidth, layoutSpeed);
				rightMenuOut = true;
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
		}

		/// <summary>
		/// Sets the "&amp;cd" screen-name field to the translated str and sends an app view hit.
		/// The name then stays on the tracker for later hits.
		/// </summary>
		void track(string str){
			tracker = Google.Analytics.Tracking.EasyTracker.GetInstance (this);
			tracker.Set ("&cd", WK2014.Extensions.Translate (str));
			tracker.Send (Google.Analytics.Tracking.MapBuilder.CreateAppView ().Build ());
		}

		/// <summary>
		/// The EasyTracker start and stop calls pair with OnStop. The local dispatch period is 5
		/// seconds.
		/// </summary>
		protected override void OnStart() {
			base.OnStart();
			Google.Analytics.Tracking.EasyTracker.GetInstance(this).ActivityStart(this);
			Google.Analytics.Tracking.GAServiceManager.Instance.SetLocalDispatchPeriod(5);
		}

		protected override void OnStop() {
			base.OnStop();
			Google.Analytics.Tracking.EasyTracker.GetInstance(this).ActivityStop(this);
			
		}
        
        /// <summary>
        /// Returns the first non-null fragment that is currently visible, or null when none is; the
        /// fragment list can hold null entries.
        /// </summary>
        public Android.Support.V4.App.Fragment getVisibleFragment()
        {
            var fragmentManager = this.SupportFragmentManager;
            var fragments = fragmentManager.Fragments;

            foreach (var fragment in fragments)
            {
                if (fragment != null && fragment.IsVisible){
                    return fragment;
                }
            }
            return null;
        }

        /// <summary>
        /// On web screens, a focused page that can go back moves back in its history first.
        /// Otherwise, on any other screen than home, back returns to the home fragment and menu
        /// item 0. On home, back closes the right menu, else the left menu, and only with both
        /// closed does it fall through to the default behaviour.
        /// </summary>
        public override void OnBackPressed()
        {
            AppUtils.Log("OnBackPressed");

            if (currentScreenType == ScreenType.Xtra || currentScreenType == ScreenType.TWITTER || currentScreenType == ScreenType.FACEBOOK
                || currentScreenType == ScreenType.INSTAGRAM || currentScreenType == ScreenType.VIDEOS)
            {
                AppUtils.Log("OnBackPressed HTML");

                var browserFragment =  getVisibleFragment() as BrowserFragment;
                if (browserFragment != null && browserFragment.webView.IsFocused && browserFragment.webView.CanGoBack())
                {
                    browserFragment.webView.StopLoading();
                    browserFragment.webView.GoBack();
                }
                else
                {
                    AppUtils.Log("OnBackPressed else HTML");
                    
                    if (currentScreenType != ScreenType.HOME)
                    {
                        AppUtils.Log("/n OnBackPressed go to home");
                        currentScreenType = ScreenType.HOME;
                        // Reset to -1 so that a later tap on any menu item, including home at 0,
                        // builds a fresh fragment instead of only toggling the menu.
                        currentIndex = -1;
                        setTitle(null);
                        switchFragment(new HomeFragment(this, tf), true);
                        selectMenuItem(0);
                        
                        if (rightMenuOut)
                            toggleRightMenu();
                        else if (leftMenuOut)
                            toggleLeftMenu();
                    
                    }
                    else
                    {
                        AppUtils.Log("/n OnBackPressed go close app");
                        
                        if (rightMenuOut)
                            toggleRightMenu();
                        else if (leftMenuOut)
                            toggleLeftMenu();
                        else
                            base.OnBackPressed();
                    }
                }
            }
            else
            {
                // Go to home screen
                if (currentScreenType != ScreenType.HOME)
                {
                    AppUtils.Log("/n OnBackPressed go to home");
                    currentScreenType = ScreenType.HOME;
                    currentIndex = -1;
                    setTitle(null);
                    switchFragment(new HomeFragment(this, tf), true);
                    selectMenuItem(0);

                    if (rightMenuOut)
                        toggleRightMenu();
                    else if (leftMenuOut)
                        toggleLeftMenu();
                    
                }
                else
                {
                    AppUtils.Log("/n OnBackPressed go close app");
                    
                    if (rightMenuOut)
                        toggleRightMenu();
                    else if (leftMenuOut)
                        toggleLeftMenu();
                    else
                        base.OnBackPressed();
                }
            }
        }
    }
	
    /// <summary>
    /// Renders match rows: two club names, place and time, phase and match number, both flags and
    /// both scores. One row also shows an HTML banner.
    /// </summary>
    public class MatchListAdapter : BaseAdapter<Match>
	{
		protected Activity context = null;
		protected IList<Match> items = null;
        protected Typeface typeface;
        string banner;
        int position_banner = -1; // you don't know which match is the inlinebanner.

        public MatchListAdapter(Activity context, IList<Match> items, Typeface typeface)
		{
			this.context = context;
			this.items = items;
            this.typeface = typeface;

            // The banner markup is fetched once per adapter and reused for the banner row.
            banner = Utils.GetBannerHtml(BannerType.Default, DeviceType.Android);

            // Picks the banner row from the item count: 5 matches give row 2, 3 give row 1, 1
            // gives row 0, and 0 give -1, which matches no row.
            if (items.Count >= 4)
                position_banner = 2;
            else if (items.Count >= 2)
                position_banner = 1;
            else if (items.Count == 1)
                position_banner = 0;
            else
                position_banner = -1; // don't show it.

        }

		public override Match this[int position]  
		{
			get { return items[position]; }
		}

		public override int Count 
		{
			get { return items.Count; }
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// Views are recycled, so every property that differs between rows, the banner and the
			// button included, is set on every call.
			View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.match_cell, parent, false) as LinearLayout;

            TextView labelTime = view.FindViewById(Resource.Id.LabelFixTime) as TextView;
            TextView label = view.FindViewById(Resource.Id.label) as TextView;
            TextView label2 = view.FindViewById(Resource.Id.label2) as TextView;
            TextView label3 = view.FindViewById(Resource.Id.label3) as TextView;
            TextView label4 = view.FindViewById(Resource.Id.label4) as TextView;
            TextView labelLocation = view.FindViewById(Resource.Id.LabelLocation) as TextView;
            TextView labelRound = view.FindViewById(Resource.Id.labelRound) as TextView;
            ImageView guestFlag = view.FindViewById(Resource.Id.guestFlag) as ImageView;
            ImageView homeFlag = view.FindViewById(Resource.Id.homeFlag) as ImageView;

            labelTime.SetTypeface(typeface, TypefaceStyle.Normal);
            label.SetTypeface(typeface, TypefaceStyle.Normal);
            label2.SetTypeface(typeface, TypefaceStyle.Normal);
            label3.SetTypeface(typeface, TypefaceStyle.Normal);
            label4.SetTypeface(typeface, TypefaceStyle.Normal);
            labelLocation.SetTypeface(typeface, TypefaceStyle.Normal);

            labelTime.SetTextColor(context.Resources.GetColor(Resource.Color.gray_txt));
            labelLocation.SetTextColor(context.Resources.GetColor(Resource.Color.gray_txt));
            label3.SetTextColor(context.Resources.GetColor(Resource.Color.oranje));
            label2.SetTextColor(context.Resources.GetColor(Resource.Color.oranje));
            label4.SetTextColor(context.Resources.GetColor(Resource.Color.oranje));

            label.SetTextColor(context.Resources.GetColor(Resource.Color.oranje));
            labelRound.SetTextColor(context.Resources.GetColor(Resource.Color.oranje));

            labelTime.SetShadowLayer(0, 0, 0, Color.White);
            labelLocation.SetShadowLayer(0, 0, 0, Color.White);
            label3.SetShadowLayer(0, 0, 0, Color.White);
            label2.SetShadowLayer(0, 0, 0, Color.White);
            label4.SetShadowLayer(0, 0, 0, Color.White);
            label.SetShadowLayer(0, 0, 0, Color.White);
            labelRound.SetShadowLayer(0, 0, 0, Color.White);

            Button moreButton = view.FindViewById(Resource.Id.moreButton) as Button;
            moreButton.SetTypeface(typeface, TypefaceStyle.Normal);
            moreButton.Visibility = ViewStates.Gone;

            WebView inline_ad = view.FindViewById<WebView>(Resource.Id.inline_ad);
            LinearLayout inline_banner_layout = view.FindViewById<LinearLayout>(Resource.Id.inline_banner);

            // The banner row gets a web view sized to the screen width and the banner height, with
            // JavaScript enabled, loaded from the stored HTML. It is made neither clickable nor
            // focusable.
            if (position == position_banner)
            {
                LinearLayout.LayoutParams webViewLp = new LinearLayout.LayoutParams(AppUtils.getWidth(context), AppUtils.getBannerHeight(context));
                inline_ad.Settings.LoadWithOverviewMode = true;
                inline_ad.Settings.UseWideViewPort = true;
                inline_ad.Settings.JavaScriptEnabled = true;
                inline_ad.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
                inline_ad.LayoutParameters = webViewLp;
                inline_ad.LoadDataWithBaseURL(null, banner, "text/html", "UTF-8", string.Empty);
                inline_ad.Visibility = ViewStates.Gone;
                inline_ad.Visibility = ViewStates.Visible;
                inline_banner_layout.Visibility = ViewStates.Visible;

                inline_ad.Clickable = false;
                inline_ad.Focusable = false;
            }
            else
            {
                // Needed because a recycled view may have been the banner row before.
                inline_banner_layout.Visibility = ViewStates.Gone;
            }



			label2.Text = items [position].ClubNaam2.ToLower ();
			labelTime.Text = items [position].PlaceTime.ToLower ();
            label.Text = items [position].ClubNaam1.ToLower ();
            labelLocation.Text = items [position].FaseMatchNumber.ToLower ();

            // Both flags get the placeholder first, and the downloads below replace it if they
            // finish.
            homeFlag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.flag_oranje_square));
            guestFlag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.flag_oranje_square));
            // The URLs this row wants now: a late download for the row's previous match is not shown
            homeFlag.Tag = items[position].Deelnemer1.AfbeeldingUrl ?? "";
            guestFlag.Tag = items[position].Deelnemer2.AfbeeldingUrl ?? "";

            if (!String.IsNullOrEmpty(items[position].Deelnemer1.AfbeeldingUrl))
            {
                // The download runs on a pool thread and captures the ImageView.
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    // Runs on a pool thread and reads items[position] there, while the call to
                    // DownloadImage runs.
                    AppUtils.DownloadImage(context, homeFlag, items[position].Deelnemer1.AfbeeldingUrl, true);
                });
            }

            if (!String.IsNullOrEmpty(items[position].Deelnemer2.AfbeeldingUrl))
            {
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    AppUtils.DownloadImage(context, guestFlag, items[position].Deelnemer2.AfbeeldingUrl, true);
                });
            }

			// A score shows only when it is present and the match is not in the Program state.
			// Otherwise a dash shows, so a planned match with a score of "0" still reads "-".
			if (!String.IsNullOrEmpty (items [position].PuntenTeam1) && items [position].State != MatchState.Program) 
			{
				label3.Text = items [position].PuntenTeam1;
			}
			else 
			{
				label3.Text = "-";
			}

			if (!String.IsNullOrEmpty (items [position].PuntenTeam2) && items [position].State != MatchState.Program) 
			{
				label4.Text = items [position].PuntenTeam2;
			} 
			else 
			{
				label4.Text = "-";
			}


			return view;
		}
	}
}
