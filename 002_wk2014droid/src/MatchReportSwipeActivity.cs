/*
 * Shows one match as a header plus four swipeable list pages (progress, line-up, report, stats),
 * chosen by swiping the pager or by tapping a tab strip. initActivity binds the views, reads the
 * match id from the intent's "id" extra, shows a progress dialog and calls getData. On success
 * getData stores the result in matchReport and runs setData on the UI thread, which fills the
 * header from DataManager's match and builds one adapter per list. setTab and onPageSelected keep
 * the tabs and pager in step through activeTab, while touch and scroll handlers switch
 * pull-to-refresh on only where a drag cannot scroll content.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Graphics;
using Android.Util;

using WK2014;
using WK2014.BL;
using WK2014.DAL;
using WK2014.SAL;
using WK2014.SAL.Data;

using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Support.V4.View;

namespace wk2014.droid
{
	[Activity (Theme = "@style/noAnimTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	public class MatchReportSwipeActivity : BaseActivity
	{
		public Context context; 
		ListView progressList;
		ListView lineUpList;
		ListView reportList;
		ListView statsList;
		
		/// <summary>
		/// Set in getData's success callback before setData runs; setData reads it without a null
		/// check, so setData must follow a successful load.
		/// </summary>
		MatchReport matchReport;
		/// <summary>
		/// The match id from the intent; it keys both the report request and the DataManager match
		/// lookup for the header.
		/// </summary>
		string id;
		
		LinearLayout progressTab;
		LinearLayout lineUpTab;
		LinearLayout reportTab;
		LinearLayout statsTab;
		/// <summary>
		/// The tab last passed to setTab. It is null until the first setData, which then picks the
		/// progress tab, and it survives refreshes so a reload returns to the same tab.
		/// </summary>
		LinearLayout activeTab;
		
		TextView progressTabText;
		TextView lineUpTabText;
		TextView reportTabText; 
		TextView statsTabText;
		
		LinearLayout noProgressView;
		LinearLayout noLineUpView;
		LinearLayout noReportView;
		LinearLayout noStatsView;
		
		TextView locationText;
		TextView homeLandText;
		TextView guestLandText;
		TextView homeLandScoreText;
		TextView guestLandScoreText;
		TextView groupText;
		ImageView guestFlag; 
		ImageView homeFlag;
		TextView refText;
		
		LinearLayout header;
				
		/// <summary>
		/// Pull-to-refresh wrapper whose Enabled flag is toggled by header touches, list scrolls,
		/// setData and setTab, so a downward drag starts a refresh only where nothing above can
		/// scroll.
		/// </summary>
		ScrollChildSwipeRefreshLayout refresher;
		
		ViewPager pager;
		
		ProgressDialog ProgDialog;
						
		/// <summary>
		/// initActivity looks up views at once, so it runs after the base setup and setActivity.
		/// </summary>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			setActivity (Resource.Layout.MatchReport, "matchreport");
			
			initActivity ();
		}
		
		/// <summary>
		/// Views are bound first, then the pager, tabs and handlers, and only at the end are the
		/// dialog shown and getData called, so the load callbacks find every field already set.
		/// </summary>
		void initActivity ()
		{
			pager = FindViewById<ViewPager>( Resource.Id.ViewPager );
			
			progressList = FindViewById (Resource.Id.progressList) as ListView;
			lineUpList = FindViewById (Resource.Id.lineUpList) as ListView;
			reportList = FindViewById (Resource.Id.reportList) as ListView;
			statsList = FindViewById (Resource.Id.statsList) as ListView;
			
			noProgressView = (LinearLayout)FindViewById(Resource.Id.noProgressView);
			noLineUpView = (LinearLayout)FindViewById(Resource.Id.noLineUpView);
			noReportView = (LinearLayout)FindViewById(Resource.Id.noReportView);
			noStatsView = (LinearLayout)FindViewById(Resource.Id.noStatsView);	
			
			// The adapter only looks up pages already present in this layout; it gets this
			// activity through setActivity.
			MatchReportPagerAdapter adapter = new MatchReportPagerAdapter();
			adapter.setActivity (this);
			pager.Adapter = adapter;
			
			// With four pages and a limit of four, the pager keeps every page attached, so the
			// lists built in setData are not torn down when the user swipes away.
			pager.OffscreenPageLimit = 4;
			
			locationText = FindViewById(Resource.Id.LocationText) as TextView;
			homeLandText = FindViewById(Resource.Id.HomeLandText) as TextView;
			guestLandText = FindViewById(Resource.Id.GuestLandText) as TextView;
			homeLandScoreText = FindViewById(Resource.Id.HomeLandScoreText) as TextView;
			guestLandScoreText = FindViewById(Resource.Id.GuestLandScoreText) as TextView;
			groupText = FindViewById (Resource.Id.GroupText) as TextView;
			guestFlag = FindViewById(Resource.Id.GuestFlag) as ImageView;
			homeFlag = FindViewById(Resource.Id.HomeFlag) as ImageView;
			refText = FindViewById(Resource.Id.RefText) as TextView;
			
			setFontTextView (locationText, tf);
			setFontTextView (homeLandText, tf);
			setFontTextView (guestLandText, tf);
			setFontTextView (homeLandScoreText, tf);
			setFontTextView (guestLandScoreText, tf);
			setFontTextView (groupText, tf);
			setFontTextView (refText, tf);

			progressTab = FindViewById(Resource.Id.tabProgress) as LinearLayout;
			lineUpTab = FindViewById(Resource.Id.tabLineUp) as LinearLayout;
			reportTab = FindViewById(Resource.Id.tabReport) as LinearLayout;
			statsTab = FindViewById(Resource.Id.tabStats) as LinearLayout;
			
			// Each tab's Tag carries its enum name, so setTab can map a tab view back to a pager
			// position by string comparison.
			progressTab.Tag = Enums.TabMatchReport.Verloop.ToString ();
			lineUpTab.Tag = Enums.TabMatchReport.Opstelling.ToString ();
			reportTab.Tag = Enums.TabMatchReport.Verslag.ToString ();
			statsTab.Tag = Enums.TabMatchReport.Statistieken.ToString ();
			
			progressTab.Click += tabClick;
			lineUpTab.Click += tabClick;
			reportTab.Click += tabClick;
			statsTab.Click += tabClick;
			
			progressTabText = FindViewById(Resource.Id.tabProgressText) as TextView;
			lineUpTabText = FindViewById(Resource.Id.tabLineUpText) as TextView;
			reportTabText = FindViewById(Resource.Id.tabReportText) as TextView;
			statsTabText = FindViewById(Resource.Id.tabStatsText) as TextView;
			
			setFontTextView (progressTabText, tf);
			setFontTextView (lineUpTabText, tf);
			setFontTextView (reportTabText, tf);
			setFontTextView (statsTabText, tf);
			
			TextView noProgress = FindViewById(Resource.Id.noProgress) as TextView;
			TextView noLineUp = FindViewById(Resource.Id.noLineUp) as TextView;
			TextView noReport = FindViewById(Resource.Id.noReport) as TextView;
			TextView noStats = FindViewById(Resource.Id.noStats) as TextView;
			
			setFontTextView (noProgress, tf);
			setFontTextView (noLineUp, tf);
			setFontTextView (noReport, tf);
			setFontTextView (noStats, tf);
			
			noProgress.Text = Extensions.Translate ("match_report_verloop_geen_data");
			noLineUp.Text = Extensions.Translate ("match_report_opstelling_geen_data");
			noReport.Text = Extensions.Translate ("match_report_verslag_geen_data");
			noStats.Text = Extensions.Translate ("match_report_statistieken_geen_data");
			
			id = Intent.GetStringExtra ("id");
			
			refresher = FindViewById<ScrollChildSwipeRefreshLayout> (Resource.Id.refresher);
			
			refresher.SetColorScheme (Resource.Color.Black,
                Resource.Color.OrangeIsh,
                Resource.Color.TabTextUnselected,
                Resource.Color.RedIsh);

			// RefreshData only starts getData and does not wait for the result; getData clears the
			// spinner once the load has ended.
			refresher.Refresh += async (object sender, EventArgs e) => {
				await RefreshData ();
			};
			
			// Off until a drag on the header or an empty view, or a list scrolled to its top,
			// turns it on.
			refresher.Enabled = false;
			
			header = FindViewById(Resource.Id.header) as LinearLayout;
			
			// The header and the four empty-state views do not scroll, so a Move on any of them
			// enables pull-to-refresh and a Cancel disables it again.
			header.Touch += new EventHandler<View.TouchEventArgs>(onHeaderTouch);
			noProgressView.Touch += new EventHandler<View.TouchEventArgs>(onHeaderTouch);
			noLineUpView.Touch += new EventHandler<View.TouchEventArgs>(onHeaderTouch);
			noReportView.Touch += new EventHandler<View.TouchEventArgs>(onHeaderTouch);
			noStatsView.Touch += new EventHandler<View.TouchEventArgs>(onHeaderTouch);
				
			// Closed in setData, or in getData when the load fails.
			ProgDialog = ProgressDialog.Show (this, string.Empty, string.Empty);
			// The dialog is shown with an empty title and message and then given the custom
			// progress layout.
			ProgDialog.SetContentView (Resource.Layout.ProgressDialog);
			
			getData ();
		}
		
		/// <summary>
		/// Returns a completed task holding 0; the Refresh handler awaits it and discards the
		/// value.
		/// </summary>
		public async Task<int> RefreshData () {
        	getData ();
        	return 0;
        }
        
        void getData ()
		{
			// Callbacks are attached to the returned result; both the success and error paths post
			// their view changes through RunOnUiThread.
			AppResult<MatchReport> detailResult = AppData.GetMatchReport (id);
			
			detailResult.OnSuccess (delegate(MatchReport detail) {
				AppUtils.Log (" --- result : " + detailResult.Result);
				
				matchReport = detailResult.Result;

				RunOnUiThread (delegate () {
					// setData dismisses the dialog and rebuilds every page; the spinner is stopped
					// afterwards, the same way for the first load and a refresh.
					setData ();
					refresher.Refreshing = false;
				});
			});
			
			detailResult.OnError (delegate(AggregateException ex) {				
				AppUtils.Log (" --- match report error");
				RunOnUiThread (delegate () {
					// setData, which normally closes the dialog, does not run on failure, so it is
					// closed here; matchReport keeps whatever value it had before.
					ProgDialog.Dismiss ();
					refresher.Refreshing = false;
				});
			});
			
			detailResult.OnAlways (delegate() {
				AppUtils.Log (" --- match report on always");
			});
		}
		
		/// <summary>
		/// Down and Up leave the flag unchanged, so after a Move without a Cancel, refresh stays
		/// enabled until a list scroll or setTab turns it off.
		/// </summary>
		void onHeaderTouch (object sender, View.TouchEventArgs e) {
						
			switch (e.Event.Action) {
				case MotionEventActions.Move: {
					refresher.Enabled = true;
					break;
				}
				
				case MotionEventActions.Cancel: {
					refresher.Enabled = false;
					break;
				}
			}
		}
		
		/// <summary>
		/// Estimates the pixels scrolled from the first visible child as minus its Top plus the
		/// rows above it times that child's height, which assumes equal row heights. For example,
		/// position 0 with Top 0 gives 0 and enables refresh; Top -12 gives 12 and disables it;
		/// position 2 with Top 0 and height 80 gives 160.
		/// </summary>
		void onListScroll (object sender, AbsListView.ScrollEventArgs e) {	
			ListView list = (sender as ListView);
			View firstRow = list.GetChildAt(0);
			int scrolled = -firstRow.Top + list.FirstVisiblePosition * firstRow.Height;
			
			if (scrolled == 0) {
				refresher.Enabled = true;
			} else {
				refresher.Enabled = false;
			}
		}
		
		/// <summary>
		/// Must run on the UI thread once matchReport is set. Header fields come from DataManager's
		/// match for the same id, not from the report. If that lookup returns null, only the dialog
		/// is dismissed: no page is filled and PageSelected is not hooked.
		/// </summary>
		void setData ()
		{	
			ProgDialog.Dismiss ();
			
			Match detail = DataManager.GetMatch (id);
			AppUtils.Log (" --- details : " + detail);
			
			if (detail != null) {
				homeLandText.Text = detail.ClubNaam1.ToLower ();
				guestLandText.Text = detail.ClubNaam2.ToLower ();
				
				// Builds "city - date - time" from the parts that are present. With an empty city,
				// date "d" and time "t", the text becomes " - d - t", and the leading " - " is
				// then stripped to give "d - t".
				locationText.Text = string.Empty;
				
				if (!string.IsNullOrEmpty (detail.Stad)) {
					locationText.Text += detail.Stad.ToLower ();
				}
				
				if (!string.IsNullOrEmpty (detail.DatumFormat)) {
					locationText.Text += " - " + detail.DatumFormat.ToLower ();
				}
				
				if (!string.IsNullOrEmpty (detail.Tijd)) {
					locationText.Text += " - " + detail.Tijd.ToLower ();
				}
				
				if (locationText.Text.StartsWith(" - ")) {
					locationText.Text = locationText.Text.Substring (3);
				}
				
				groupText.Text = detail.FaseMatchNumber.ToLower ();
				
				// When no referee is given, refText keeps its previous text.
				if (!string.IsNullOrEmpty (detail.Scheidsrechter)) {
					refText.Text = Extensions.Translate ("matchreport_scheidsrechter") + " " + detail.Scheidsrechter.ToLower ();
				}
				
				// Placeholders are set first so a flag shows until a download replaces it; each
				// download runs on a pool thread and is handed the ImageView to fill.
				homeFlag.SetImageDrawable (Resources.GetDrawable (Resource.Drawable.flag_placeholder));
				guestFlag.SetImageDrawable (Resources.GetDrawable (Resource.Drawable.flag_placeholder));
				
				if (!string.IsNullOrEmpty (detail.Deelnemer1.AfbeeldingUrl)) {
					ThreadPool.QueueUserWorkItem (o => AppUtils.DownloadImage (this, homeFlag, detail.Deelnemer1.AfbeeldingUrl, true));
				}
				
				if (!string.IsNullOrEmpty (detail.Deelnemer2.AfbeeldingUrl)) {
					ThreadPool.QueueUserWorkItem (o => AppUtils.DownloadImage (this, guestFlag, detail.Deelnemer2.AfbeeldingUrl, true));
				}
				
				// The score shows "-" while the match is Playing or when no points are given. For
				// example, a finished match with PuntenTeam1 "2" shows 2, and the same value
				// during play shows "-".
				if (!string.IsNullOrEmpty (detail.PuntenTeam1) && detail.State != MatchState.Playing) {
					homeLandScoreText.Text = detail.PuntenTeam1;
				} else {
					homeLandScoreText.Text = "-";
				}
				
				if (!string.IsNullOrEmpty (detail.PuntenTeam2) && detail.State != MatchState.Playing) {
					guestLandScoreText.Text = detail.PuntenTeam2;
				} else {
					guestLandScoreText.Text = "-";
				}
								
				// Each page follows the same pattern. With data, a new adapter replaces the old
				// one, one scroll handler is attached and the list is shown. Without data, the
				// list is hidden and its empty view is shown.
				if (matchReport.HasEvents) {
					List<Event> progress = matchReport.EventsVerloop();
					ProgressListAdapter progressListAdapter = new ProgressListAdapter (this, progress, tf);
					progressList.Adapter = progressListAdapter;
					progressListAdapter.NotifyDataSetChanged ();
					progressList.InvalidateViews ();
					// setData runs again on every refresh, so the handler is taken off before it is
					// added, leaving one handler on each list.
					progressList.Scroll -= onListScroll;
					progressList.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(onListScroll);
					
					progressList.Visibility = ViewStates.Visible;
					noProgressView.Visibility = ViewStates.Gone;
				} else {
					progressList.Visibility = ViewStates.Gone;
					noProgressView.Visibility = ViewStates.Visible;
				}
				
				if (matchReport.HasLineUp) {
					List<LineUpRow> lineUp = matchReport.LineUp.Opstelling;
					LineupListAdapter lineupListAdapter = new LineupListAdapter (this, lineUp, tf);
					lineUpList.Adapter = lineupListAdapter;
					lineupListAdapter.NotifyDataSetChanged ();
					lineUpList.InvalidateViews ();
					lineUpList.Scroll -= onListScroll;
					lineUpList.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(onListScroll);
					
					lineUpList.Visibility = ViewStates.Visible;
					noLineUpView.Visibility = ViewStates.Gone;
				} else {
					lineUpList.Visibility = ViewStates.Gone;
					noLineUpView.Visibility = ViewStates.Visible;
				}
				
				if (matchReport.HasMessages) {
					List<Event> messages = matchReport.EventsMessages();
					ReportListAdapter reportListAdapter = new ReportListAdapter (this, messages, tf);
					reportList.Adapter = reportListAdapter;
					reportListAdapter.NotifyDataSetChanged ();
					reportList.InvalidateViews ();
					reportList.Scroll -= onListScroll;
					reportList.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(onListScroll);
					
					reportList.Visibility = ViewStates.Visible;
					noReportView.Visibility = ViewStates.Gone;
				} else {
					reportList.Visibility = ViewStates.Gone;
					noReportView.Visibility = ViewStates.Visible;
				}
				
				// Stats rows are built in a fixed order with the home value on the left and the
				// away value on the right; the "zuivere speeltijd" row is added only when its home
				// value is non-empty.
				if (matchReport.HasStatistics) {
					MatchStatistics statistics = matchReport.Statistics;
					
					List<StatsListItem> items = new List<StatsListItem>();
					items.Add (new StatsListItem () { Title = "balbezit", LeftValue = statistics.BalbezitthuisPercentage, RightValue = statistics.BalbezituitPercentage });
					items.Add(new StatsListItem () { Title = "buitenspel", LeftValue = statistics.Buitenspelthuis, RightValue = statistics.Buitenspeluit });
					items.Add(new StatsListItem () { Title = "corners", LeftValue = statistics.Cornersthuis, RightValue = statistics.Cornersuit });
					items.Add(new StatsListItem () { Title = "reddingen doelman", LeftValue = statistics.Reddingendoelmanthuis, RightValue = statistics.Reddingendoelmanuit });
					items.Add(new StatsListItem () { Title = "reddingen spelers", LeftValue = statistics.Reddingenspelersthuis, RightValue = statistics.Reddingenspelersuit });
					items.Add(new StatsListItem () { Title = "schoten paal", LeftValue = statistics.Schotenpaalthuis, RightValue = statistics.Schotenpaaluit });
					items.Add(new StatsListItem () { Title = "schoten lat", LeftValue = statistics.Schotenlatthuis, RightValue = statistics.Schotenlatuit });
					items.Add(new StatsListItem () { Title = "schoten naast", LeftValue = statistics.Schotennaastthuis, RightValue = statistics.Schotennaastuit });
					items.Add(new StatsListItem () { Title = "vrije trappen", LeftValue = statistics.Vrijetrappenthuis, RightValue = statistics.Vrijetrappenuit });
					if (!string.IsNullOrEmpty(statistics.Zuiverespeeltijdthuis)) {
						items.Add(new StatsListItem () { Title = "zuivere speeltijd", LeftValue = statistics.Zuiverespeeltijdthuis, RightValue = statistics.Zuiverespeeltijduit });
					}
					
					StatsListAdapter statsListAdapter = new StatsListAdapter (this, items, tf);
					statsList.Adapter = statsListAdapter;
					statsListAdapter.NotifyDataSetChanged ();
					statsList.InvalidateViews ();
					statsList.Scroll -= onListScroll;
					statsList.Scroll += new EventHandler<AbsListView.ScrollEventArgs>(onListScroll);
					
					statsList.Visibility = ViewStates.Visible;
					noStatsView.Visibility = ViewStates.Gone;
				} else {
					statsList.Visibility = ViewStates.Gone;
					noStatsView.Visibility = ViewStates.Visible;
				}
				
				// setTab, called just below, turns this off again, so after a load pull-to-refresh
				// waits for a touch or a list scroll.
				refresher.Enabled = true;
				
				// The first load selects the progress tab; a refresh re-selects the tab the user
				// was on, which also moves the pager back to it.
				if (activeTab == null) {
					setTab (progressTab);
				} else {
					setTab (activeTab);
				}
				
				// setData runs again on every refresh, so the handler is taken off before it is added.
				pager.PageSelected -= onPageSelected;
				pager.PageSelected += new EventHandler<ViewPager.PageSelectedEventArgs>(onPageSelected);
			}
		}
		
		/// <summary>
		/// Maps swipe positions 0 to 3 to tabs in the adapter's order; setTab then sets CurrentItem
		/// to the page that is already current.
		/// </summary>
		void onPageSelected (object sender, ViewPager.PageSelectedEventArgs e) {
			int page = e.Position;
			
			switch (page) {
				case 0:
					setTab (progressTab);
					break;
					
				case 1:
					setTab (lineUpTab);
					break;
					
				case 2:
					setTab (reportTab);
					break;
				
				case 3:
					setTab (statsTab);
					break;
			}
		}
		
		void addStatsItem (string title, string left, string right)
		{
			LinearLayout row = LayoutInflater.Inflate (Resource.Layout.StatsListRow, null, false) as LinearLayout;
						
			TextView titleText = row.FindViewById (Resource.Id.titleText) as TextView;
			TextView leftText = row.FindViewById (Resource.Id.leftText) as TextView;
			TextView rightText = row.FindViewById (Resource.Id.rightText) as TextView;
						
			setFontTextView (titleText, tf);
			setFontTextView (leftText, tf);						
			setFontTextView (rightText, tf);						
			
			titleText.Text = title.ToLower ();
			leftText.Text = left.ToLower ();
			rightText.Text = right.ToLower ();
			
			statsList.AddView (row);
		}
		
		/// <summary>
		/// Resets all four tabs by hiding child 1 of each tab and greying its text. This relies on
		/// every tab layout having its TextView at child 0 and another view at child 1.
		/// </summary>
		void disableAll () {
			progressTab.GetChildAt (1).Visibility = ViewStates.Invisible;
			lineUpTab.GetChildAt (1).Visibility = ViewStates.Invisible;
			reportTab.GetChildAt (1).Visibility = ViewStates.Invisible;
			statsTab.GetChildAt (1).Visibility = ViewStates.Invisible;
				
			
			progressTabText.SetTextColor(Resources.GetColor(Resource.Color.TabTextUnselected));
			lineUpTabText.SetTextColor(Resources.GetColor(Resource.Color.TabTextUnselected));
			reportTabText.SetTextColor(Resources.GetColor(Resource.Color.TabTextUnselected));
			statsTabText.SetTextColor(Resources.GetColor(Resource.Color.TabTextUnselected));
		}
		
		void tabClick (object sender, EventArgs e) {
			setTab (sender);
		}
		
		/// <summary>
		/// Takes a tab LinearLayout, either from a click or from code. It disables refresh, clears
		/// every tab, highlights the chosen one, records it in activeTab and moves the pager by
		/// matching the tab's Tag against the enum names set in initActivity.
		/// </summary>
		void setTab (object sender) { 
			refresher.Enabled = false;
			
			disableAll ();
			
			LinearLayout sel = sender as LinearLayout;
			
			sel.GetChildAt (1).Visibility = ViewStates.Visible;
			TextView text = sel.GetChildAt (0) as TextView;
			activeTab = sel;

			text.SetTextColor(Resources.GetColor(Resource.Color.White));

			if (sel.Tag.ToString() == Enums.TabMatchReport.Verloop.ToString()) {
				pager.CurrentItem = 0;
			} else if (sel.Tag.ToString() == Enums.TabMatchReport.Opstelling.ToString()) {
				pager.CurrentItem = 1;
			} else if (sel.Tag.ToString() == Enums.TabMatchReport.Verslag.ToString()) {
				pager.CurrentItem = 2;
			} else if (sel.Tag.ToString() == Enums.TabMatchReport.Statistieken.ToString()) {
				pager.CurrentItem = 3;
			}
		}
	}
}
