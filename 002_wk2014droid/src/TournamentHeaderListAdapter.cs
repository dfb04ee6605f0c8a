/*
 * Adapter for a sticky-header list of matches. The constructor scans the matches once to find
 * where each run of equal Datum values starts and the start times of those runs, which back the
 * ISectionIndexer methods. GetHeaderId groups rows by calendar day for the sticky headers, and
 * GetHeaderView labels each header with the day and the match's Fase. GetView fills a recycled
 * match row with teams, scores and flags, and at position 0 also shows a banner when there is more
 * than one match. Clear empties the section data, and Restore rebuilds it from the same items.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.App;
using WK2014;
using WK2014.BL;
using WK2014.DAL;
using com.refractored.components.stickylistheaders;
using Java.Lang;
using System.Threading;

namespace wk2014.droid
{
    /// <summary>
    /// Tag object for a recycled header view, so its two TextViews are looked up only once.
    /// </summary>
    public class HeaderViewHolder : Java.Lang.Object
    {
        public TextView HeaderTitle { get; set; }
        public TextView HeaderSubTitle { get; set; }
    }

    /// <summary>
    /// Tag object stored on each newly inflated match row; a recycled row's tag is read back into
    /// viewHolder.
    /// </summary>
    public class ViewHolder : Java.Lang.Object
    {

        public TextView Text
        {
            get;
            set;
        }
    }
    public class TournamentHeaderListAdapter : BaseAdapter<Match>, IStickyListHeadersAdapter, Android.Widget.ISectionIndexer
    {
        private int[] m_SectionIndices;
        private Typeface typeface;
        private LayoutInflater m_Inflater;
        private Activity context;
        private DateTime[] m_SectionDates;
        /// <summary>
        /// Section labels as Java objects for GetSections, one per entry of m_SectionIndices, kept
        /// in step with m_SectionDates.
        /// </summary>
        private Java.Lang.Object[] m_SectionDatesLang;
        private List<Match> items;
        private string banner;
        /// <summary>
        /// 0 shows the banner in the first row; -1 matches no position, so no banner is drawn.
        /// </summary>
        private int position_banner;
        
        public TournamentHeaderListAdapter(Activity context, List<Match> items, Typeface typeface)
            : base()
        {
            banner = Utils.GetBannerHtml(BannerType.Default, DeviceType.Android);
            // A banner appears only with at least two matches: e.g. 5 items give 0, while 1 item
            // or none give -1.
            if (items.Count > 1)
            {
                position_banner = 0;
            }
            else
            {
                position_banner = -1;
            }
            this.items = items;
            this.typeface = typeface;
            this.context = context;
            m_Inflater = LayoutInflater.From(context);
            // Order matters: GetStartingDates sizes and indexes its arrays from m_SectionIndices,
            // so the indices must be computed first.
            m_SectionIndices = GetSectionIndices();
            m_SectionDates = GetStartingDates();
        }
        public override Match this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        private DateTime[] GetStartingDates()
        {
            // For each section start, stores that match's Datum and its long-time string; e.g.
            // starts 0, 2 and 5 read items 0, 2 and 5.
            DateTime[] positions = new DateTime[m_SectionIndices.Length];
            m_SectionDatesLang = new Java.Lang.Object[m_SectionIndices.Length];
            for (int i = 0; i < m_SectionIndices.Length; i++)
            {
                positions[i] = items[m_SectionIndices[i]].Datum;
                m_SectionDatesLang[i] = positions[i].ToLongTimeString();
            }
            return positions;
        }
        /// <summary>
        /// Builds the start position of each run of equal Datum values. E.g. Datums A, A, B, B, B,
        /// C give 0, 2, 5; an empty list gives an empty array.
        /// </summary>
        private int[] GetSectionIndices()
        {
            if (items.Count == 0)
                return new int[0];
            var sectionIndices = new List<Int32>();
            DateTime lastDate = items[0].Datum;
            sectionIndices.Add(0);
            for (int i = 1; i < items.Count; i++)
            {
                // Compares the full date and time with the current run's value, not just the day,
                // so two matches on one day at different times open separate sections even though
                // GetHeaderId gives them one header.
                if (items[i].Datum != lastDate)
                {
                    lastDate = items[i].Datum;
                    sectionIndices.Add(i);
                }
            }
            var sections = new Int32[sectionIndices.Count];
            for (int i = 0; i < sectionIndices.Count; i++)
            {
                sections[i] = sectionIndices[i];
            }
            return sections;
        }
        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the match's InternalId rather than the Match; the typed indexer above gives
            // the Match itself.
            return items[position].InternalId;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View view, ViewGroup parent)
        {
            ViewHolder viewHolder = null;
            // A new row gets a ViewHolder as its tag and a recycled row keeps its own, so every
            // field below is rewritten on each call.
            if (view == null)
            {
                viewHolder = new ViewHolder();
                view = m_Inflater.Inflate(Resource.Layout.tournament_list_item, parent, false);
                view.Tag = viewHolder;

            }
            else
            {
                viewHolder = view.Tag as ViewHolder;
            }

            WebView bannerView = view.FindViewById<WebView>(Resource.Id.bannerview);
            LinearLayout content = view.FindViewById<LinearLayout>(Resource.Id.listitem);
            // At the banner position the banner HTML is loaded into the row's WebView and the
            // listitem layout is made visible; on every other row listitem is hidden.
            if (position == position_banner)
            {
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(AppUtils.getWidth(context), AppUtils.getBannerHeight(context));
                bannerView.Settings.LoadWithOverviewMode = true;
                bannerView.Settings.UseWideViewPort = true;
                bannerView.Settings.JavaScriptEnabled = true;
                bannerView.Settings.SetLayoutAlgorithm(Android.Webkit.WebSettings.LayoutAlgorithm.SingleColumn);
                bannerView.LayoutParameters = layoutParams;

                bannerView.LoadDataWithBaseURL(null, banner, "text/html",
                            "UTF-8", string.Empty);
                bannerView.Visibility = ViewStates.Gone;
                bannerView.Visibility = ViewStates.Visible;
                content.Visibility = ViewStates.Visible;
                // Not clickable or focusable, so the WebView does not take taps or focus away from
                // the list row.
                bannerView.Clickable = false;
                bannerView.Focusable = false;
            }
            else
            {
                content.Visibility = ViewStates.Gone;
            }

            var placetime = (TextView)view.FindViewById(Resource.Id.place_time);
            var hometeam = (TextView)view.FindViewById(Resource.Id.home_team);
            var guestteam = (TextView)view.FindViewById(Resource.Id.guest_team);
            var homescore = (TextView)view.FindViewById(Resource.Id.home_score);
            var guestscore = (TextView)view.FindViewById(Resource.Id.guest_score);
            var game = (TextView)view.FindViewById(Resource.Id.game);
            var separator = (TextView)view.FindViewById(Resource.Id.score_separator);
            var guestFlag = (ImageView)view.FindViewById(Resource.Id.guest_flag);
            var homeFlag = (ImageView)view.FindViewById(Resource.Id.home_flag);
            placetime.SetTypeface(typeface, TypefaceStyle.Normal);
            hometeam.SetTypeface(typeface, TypefaceStyle.Normal);
            guestteam.SetTypeface(typeface, TypefaceStyle.Normal);
            homescore.SetTypeface(typeface, TypefaceStyle.Normal);
            guestscore.SetTypeface(typeface, TypefaceStyle.Normal);
            game.SetTypeface(typeface, TypefaceStyle.Normal);
            
            // Colours and zero-radius shadows are reapplied on every call, so a recycled row ends
            // up with the same styling.
            homescore.SetTextColor(context.Resources.GetColor(Resource.Color.DarkOrange));
            guestscore.SetTextColor(context.Resources.GetColor(Resource.Color.DarkOrange));
            hometeam.SetTextColor(context.Resources.GetColor(Resource.Color.DarkOrange));
            guestteam.SetTextColor(context.Resources.GetColor(Resource.Color.DarkOrange));
            separator.SetTextColor(context.Resources.GetColor(Resource.Color.DarkOrange));
            placetime.SetTextColor(context.Resources.GetColor(Resource.Color.Black));
            game.SetTextColor(context.Resources.GetColor(Resource.Color.Black));
            homescore.SetShadowLayer(0f, 0f, 0f, Android.Graphics.Color.White);
            guestscore.SetShadowLayer(0f, 0f, 0f, Android.Graphics.Color.White);
            hometeam.SetShadowLayer(0f, 0f, 0f, Android.Graphics.Color.White);
            guestteam.SetShadowLayer(0f, 0f, 0f, Android.Graphics.Color.White);
            separator.SetShadowLayer(0f, 0f, 0f, Android.Graphics.Color.White);
            placetime.SetShadowLayer(0f, 0f, 0f, Android.Graphics.Color.White);
            game.SetShadowLayer(0f, 0f, 0f, Android.Graphics.Color.White);
            Button statbutton = (Button)view.FindViewById(Resource.Id.statbutton);
            statbutton.SetTypeface(typeface, TypefaceStyle.Normal);
            statbutton.Visibility = ViewStates.Gone;
            
            placetime.Text = items[position].PlaceTime.ToLower();
            
            // An empty value leaves its text empty, not the previous match's
            game.Text = hometeam.Text = guestteam.Text = "";
            if (!string.IsNullOrEmpty(items[position].FaseMatchNumber))
                game.Text = items[position].FaseMatchNumber.ToLower();
            if (!string.IsNullOrEmpty(items[position].ClubNaam1))
                hometeam.Text = items[position].ClubNaam1.ToLower();
            if (!string.IsNullOrEmpty(items[position].ClubNaam2))
                guestteam.Text = items[position].ClubNaam2.ToLower();
            // Both flags are reset to the generic image before any download, so a recycled row
            // does not show the previous match's flags.
            guestFlag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.generic_flag));
            homeFlag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.generic_flag));
            // The URLs this row wants now: a late download for the row's previous match is not shown
            homeFlag.Tag = items[position].Deelnemer1.AfbeeldingUrl ?? "";
            guestFlag.Tag = items[position].Deelnemer2.AfbeeldingUrl ?? "";
            // Each non-empty URL starts its own thread-pool download; an empty or null URL leaves
            // the generic flag.
            if (!string.IsNullOrEmpty(items[position].Deelnemer1.AfbeeldingUrl))
                ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, homeFlag, items[position].Deelnemer1.AfbeeldingUrl, true));
            if (!string.IsNullOrEmpty(items[position].Deelnemer2.AfbeeldingUrl))
                ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, guestFlag, items[position].Deelnemer2.AfbeeldingUrl, true));

            // A score is shown only when it is present and the match is not being played: e.g.
            // PuntenTeam1 "2" while Playing shows "-", and "2" in any other state shows "2".
            if (!string.IsNullOrEmpty(items[position].PuntenTeam1) && items[position].State != MatchState.Playing)
            {
                homescore.Text = items[position].PuntenTeam1;
            }
            else
            {
                homescore.Text = "-";
            }
            if (!string.IsNullOrEmpty(items[position].PuntenTeam2) && items[position].State != MatchState.Playing)
            {
                guestscore.Text = items[position].PuntenTeam2;
            }
            else
            {
                guestscore.Text = "-";
            }
            
            return view;
        }
        public View GetHeaderView(int position, View view, ViewGroup parent)
        {
            HeaderViewHolder holder = null;
            // The holder and the typeface are set only when a header is inflated; recycled headers
            // keep both through their tag.
            if (view == null)
            {
                holder = new HeaderViewHolder();
                view = m_Inflater.Inflate(Resource.Layout.tournament_list_header, parent, false);
                holder.HeaderTitle = view.FindViewById<TextView>(Resource.Id.headertext);
                holder.HeaderSubTitle = view.FindViewById<TextView>(Resource.Id.subheadertext);
                view.Tag = holder;

                holder.HeaderTitle.SetTypeface(typeface, TypefaceStyle.Normal);

                holder.HeaderSubTitle.SetTypeface(typeface, TypefaceStyle.Normal);
            }
            else
            {
                holder = view.Tag as HeaderViewHolder;
            }
            // The title is formatted with "dd MMMM yyyy" through Utils.FormatDatum; the subtitle
            // is that match's Fase, lowercased.
            holder.HeaderTitle.Text = Utils.FormatDatum(items[position].Datum, "dd MMMM yyyy");
            holder.HeaderSubTitle.Text = items[position].Fase.ToLower();


            return view;
        }
        #region IStickyListHeadersAdapter implementation

        /// <summary>
        /// Rows on the same day share one header, because the header id is the day's tick count.
        /// </summary>
        public long GetHeaderId(int position)
        {
            // Date drops the time of day, so matches at 15:00 and 21:00 on the same day return
            // equal ticks.
            return items[position].Datum.Date.Ticks;
        }

        #endregion

        #region ISectionIndexer implementation

        /// <summary>
        /// Clamps section into range before the lookup: with starts 0, 2, 5, section 7 becomes 2
        /// and returns 5, and section -1 becomes 0 and returns 0.
        /// </summary>
        public int GetPositionForSection(int section)
        {
            if (section >= m_SectionIndices.Length)
            {
                section = m_SectionIndices.Length - 1;
            }
            else if (section < 0)
            {
                section = 0;
            }

            return m_SectionIndices[section];
        }

        /// <summary>
        /// Returns the section before the first start beyond position: with starts 0, 2, 5,
        /// position 3 stops at 5 and gives 1, position 0 gives 0, and position 6 runs past the end
        /// and gives the last section, 2.
        /// </summary>
        public int GetSectionForPosition(int position)
        {
            for (int i = 0; i < m_SectionIndices.Length; i++)
            {
                if (position < m_SectionIndices[i])
                {
                    return i - 1;
                }
            }

            return m_SectionIndices.Length - 1;
        }
        /// <summary>
        /// Returns the long-time strings built in GetStartingDates, one per section, or an empty
        /// array after Clear.
        /// </summary>
        public Java.Lang.Object[] GetSections()
        {
            return m_SectionDatesLang;
        }
        /// <summary>
        /// Empties only the section data; items are kept, so Count and the rows stay the same, and
        /// Restore can rebuild the sections from them.
        /// </summary>
        public void Clear()
        {
            m_SectionIndices = new int[0];
            m_SectionDates = new DateTime[0];
            m_SectionDatesLang = new Java.Lang.Object[0];
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Recomputes the indices before the dates, the same order the constructor needs, then asks
        /// the list to redraw.
        /// </summary>
        public void Restore()
        {
            m_SectionIndices = GetSectionIndices();
            m_SectionDates = GetStartingDates();
            NotifyDataSetChanged();
        }
        #endregion

        /// <summary>
        /// Maps a row to the first row of its section: with starts 0, 2, 5, position 4 gives
        /// section 1 and so returns 2.
        /// </summary>
        public int GetSectionStart(int itemPosition)
        {
            return GetPositionForSection(GetSectionForPosition(itemPosition));
        }
    }
}
