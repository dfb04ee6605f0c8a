/*
 * Supplies the ViewPager pages, one per MatchCenterSwipeItem, by inflating the item's layout and
 * filling it according to its Type string. "program" and "results" pages load the item's
 * competition matches in the Program or Result state, and "score" pages load its ranking plus a
 * fixed legend. Each page shows either its data or a translated no-data panel, depending on
 * whether the query returned rows. Taps on match rows open MatchReportSwipeActivity through the
 * activity given to setActivity. GetItemPosition returns PositionNone, so every data-set change
 * rebuilds all pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Java.Lang;
using Android.Support.V4.View;
using Android.App;
using Android.Widget;
using WK2014.DAL;
using Android.Graphics;
using WK2014.BL;
using Android.Content;

namespace wk2014.droid
{
	public class MatchCenterPagerAdapter : PagerAdapter
	{

		/// <summary>
		/// Set only through setActivity, never by the constructor, so it is null until that call;
		/// InstantiateItem passes it to every list adapter and click intent, so setActivity must
		/// run before pages are built.
		/// </summary>
		protected Activity activity;
		protected List<MatchCenterSwipeItem> items;
		protected Typeface typeface;
		protected string compNumber;
		protected WK2014.MatchState matchState;

		public override int Count
		{
			get
			{
				// One page per swipe item; an empty list yields a pager with no pages.
				return items.Count ();
			}
		}

		public MatchCenterPagerAdapter(List<MatchCenterSwipeItem> items, Typeface typeface)
		{
			this.items = items;
			this.typeface = typeface;
		}
		public override bool IsViewFromObject(View view, Java.Lang.Object @object)
		{
			// InstantiateItem returns the page view itself as the key object, so reference
			// equality identifies it.
			return view == @object;
		}
		public void setActivity(Activity a)
		{
			this.activity = a;
		}

		public override Java.Lang.Object InstantiateItem(View container, int position)
		{
			LayoutInflater inflater = (LayoutInflater)container.Context.GetSystemService(Context.LayoutInflaterService);
			// The item's layout must have a LinearLayout root; otherwise 'as' yields null and the
			// lookups below fail. It is inflated without a parent and attached to the container
			// just before returning.
			LinearLayout page = inflater.Inflate(items [position].Resource, null, false) as LinearLayout;

			// Only the exact strings "program", "score" and "results" fill the page; any other
			// Type still adds the bare inflated layout.
			string type = items [position].Type;

			if (type == "program") {

				// Queried on every instantiation, so a rebuilt page always shows freshly loaded
				// matches.
				List<WK2014.BL.Match> lstProgram = DataManager.GetMatchesCompetition(items[position].CompNumber, WK2014.MatchState.Program);
				ListView programList = page.FindViewById<ListView>(Resource.Id.programList);
				// The handler captures lstProgram, the same list the adapter displays, so
				// e.Position indexes the tapped match; its match number travels as the "id" extra.
				programList.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) => {

					Intent matchReport = new Intent(this.activity, typeof(MatchReportSwipeActivity));
					matchReport.PutExtra("id", lstProgram[e.Position].WedstrijdNummer);
					activity.StartActivity(matchReport);
				};

				MatchListAdapter adapter = new MatchListAdapter(this.activity, lstProgram, typeface);
				programList.Adapter = adapter;
				adapter.NotifyDataSetChanged();
				programList.InvalidateViews();

				LinearLayout programNoData = page.FindViewById<LinearLayout>(Resource.Id.programNoData);
				TextView programNoData2 = page.FindViewById<TextView>(Resource.Id.programNoData2);
				programNoData2.SetTypeface(typeface, TypefaceStyle.Normal);
				programNoData2.Text = WK2014.Extensions.Translate("matchcenter_geen_programma");
				
				// Exactly one of the list and the no-data panel stays visible; Gone also removes
				// the hidden one from layout.
				if (lstProgram.Count() != 0)
				{
					programList.Visibility = ViewStates.Visible;
					programNoData.Visibility = ViewStates.Gone;
				}
				else
				{
					programNoData.Visibility = ViewStates.Visible;
					programList.Visibility = ViewStates.Gone;
				}
			}
			else if (type == "score")
			{

				List<WK2014.BL.Ranking> lstScore = DataManager.GetRankingCompetition(items[position].CompNumber);
				ListView scoreList = page.FindViewById<ListView>(Resource.Id.scoreList);
				ScoreListAdapter adapter = new ScoreListAdapter(this.activity, lstScore, typeface);
				scoreList.Adapter = adapter;
				adapter.NotifyDataSetChanged();
				scoreList.InvalidateViews();

				// Zet headers
				(page.FindViewById(Resource.Id.headergs) as TextView).SetTypeface(typeface, TypefaceStyle.Normal);
				(page.FindViewById(Resource.Id.headerpt) as TextView).SetTypeface(typeface, TypefaceStyle.Normal);
				(page.FindViewById(Resource.Id.headerdv) as TextView).SetTypeface(typeface, TypefaceStyle.Normal);
				(page.FindViewById(Resource.Id.headerdt) as TextView).SetTypeface(typeface, TypefaceStyle.Normal);

				// Zet legenda
				ListView legendaList = page.FindViewById(Resource.Id.footerListView) as ListView;
				// The legend is a fixed set of four entries matching the four column headers
				// styled above, not loaded from data.
				List<Legenda> legItems = new List<Legenda>();
				legItems.Add(new Legenda() { Abbreviation = "gs", Value = "wedstrijden gespeeld" });
				legItems.Add(new Legenda() { Abbreviation = "pt", Value = "punten" });
				legItems.Add(new Legenda() { Abbreviation = "dv", Value = "doelpunten voor" });
				legItems.Add(new Legenda() { Abbreviation = "dt", Value = "doelpunten tegen" });

				LegendaListAdapter footerAdapter = new LegendaListAdapter(this.activity, legItems, typeface);
				legendaList.Adapter = footerAdapter;
				footerAdapter.NotifyDataSetChanged();
				legendaList.InvalidateViews();

				LinearLayout scoreNoData = page.FindViewById<LinearLayout>(Resource.Id.scoreNoData);
				LinearLayout scoreData = page.FindViewById<LinearLayout>(Resource.Id.scoreData);
				TextView scoreNoData2 = page.FindViewById<TextView>(Resource.Id.scoreNoData2);
				scoreNoData2.SetTypeface(typeface, TypefaceStyle.Normal);
				scoreNoData2.Text = WK2014.Extensions.Translate("matchcenter_geen_stand");

				// Here the whole scoreData container, headers and legend included, is hidden when
				// the ranking is empty, not just the list.
				if (lstScore.Count() != 0)
				{
					scoreData.Visibility = ViewStates.Visible;
					scoreNoData.Visibility = ViewStates.Gone;
				}
				else
				{
					scoreNoData.Visibility = ViewStates.Visible;
					scoreData.Visibility = ViewStates.Gone;
				}

			}
			else if (type == "results")
			{
				
				List<WK2014.BL.Match> lstResults = DataManager.GetMatchesCompetition(items[position].CompNumber, WK2014.MatchState.Result);
				ListView resultsList = page.FindViewById<ListView>(Resource.Id.resultsList);
				resultsList.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
				{

					Intent matchReport = new Intent(this.activity, typeof(MatchReportSwipeActivity));
					matchReport.PutExtra("id", lstResults[e.Position].WedstrijdNummer);
					activity.StartActivity(matchReport);
				};

				MatchListAdapter adapter = new MatchListAdapter(this.activity, lstResults, typeface);
				resultsList.Adapter = adapter;
				adapter.NotifyDataSetChanged();
				resultsList.InvalidateViews();
				// Only the results list is put into single-choice mode.
				resultsList.ChoiceMode = ChoiceMode.Single;

				LinearLayout resultsNoData = page.FindViewById<LinearLayout>(Resource.Id.resultNoData);
				TextView resultsNoData2 = page.FindViewById<TextView>(Resource.Id.resultsNoData2);
				resultsNoData2.SetTypeface(typeface, TypefaceStyle.Normal);
				resultsNoData2.Text = WK2014.Extensions.Translate("matchcenter_geen_uitslagen");

				if (lstResults.Count () != 0)
				{
					resultsList.Visibility = ViewStates.Visible;
					resultsNoData.Visibility = ViewStates.Gone;
				}
				else
				{
					resultsNoData.Visibility = ViewStates.Visible;
					resultsList.Visibility = ViewStates.Gone;
				}

			}
			
			((ViewGroup)container).AddView(page);
			// This view is the key object later passed to IsViewFromObject and DestroyItem.
			return page;
		}

		public override int GetItemPosition(Java.Lang.Object @object)
		{
			// Reporting every page as gone makes the pager destroy and reinstantiate all pages on
			// NotifyDataSetChanged, so each page requeries DataManager.
			return PagerAdapter.PositionNone;
		}
		public override void NotifyDataSetChanged()
		{
			base.NotifyDataSetChanged();
		}
		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			// The object is the page view added in InstantiateItem, so removing it undoes that
			// AddView.
			container.RemoveView((View)@object);
			GC.Collect();
		}
	}
}
