/*
 * Feeds the home ViewPager with one page per match. Each page shows both team names, the score and
 * the place and time in the given typeface, plus both flags. setData swaps the whole list and
 * notifies the pager, and because GetItemPosition reports every page as gone, each swap rebuilds
 * all pages. setActivity has to be called first, because the flags are loaded through the
 * activity.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using WK2014.BL;

namespace wk2014.droid
{
    /// <summary>
    /// Home score box: one page per match of the selected tab.
    /// </summary>
    public class ScorePagerAdapter : PagerAdapter
    {
        /// <summary>
        /// Starts empty so Count is 0 until the first setData.
        /// </summary>
        protected List<Match> items = new List<Match>();
        protected Activity activity;
        protected Typeface typeface;

        /// <summary>
        /// Kept for callers; nothing in this adapter reads it.
        /// </summary>
        public Enums.TabHome tabIndex { get; set; }

        public override int Count
        {
            get { return items.Count; }
        }

        public ScorePagerAdapter(Typeface typeface)
        {
            this.typeface = typeface;
        }

        public void setActivity(Activity a)
        {
            activity = a;
        }

        public void setData(List<Match> items)
        {
            this.items = items;
            NotifyDataSetChanged();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            LayoutInflater inflater = (LayoutInflater)container.Context.GetSystemService(Context.LayoutInflaterService);
            View view = inflater.Inflate(Resource.Layout.ScoreSlideShowItem, null, false);
            Match match = items[position];

            // Team names and place/time are lowercased with the current culture; the score is
            // shown exactly as given.
            setText(view, Resource.Id.homeLandText, match.ClubNaam1.ToLower());
            setText(view, Resource.Id.guestLandText, match.ClubNaam2.ToLower());
            setText(view, Resource.Id.score_text, match.Score);
            setText(view, Resource.Id.locationText, match.PlaceTime.ToLower());

            // Deelnemer1 and Deelnemer2 are read again each time a page is built.
            setFlag(view.FindViewById<ImageView>(Resource.Id.homeFlag), match.Deelnemer1.AfbeeldingUrl);
            setFlag(view.FindViewById<ImageView>(Resource.Id.guestFlag), match.Deelnemer2.AfbeeldingUrl);

            ((ViewGroup)container).AddView(view);
            return view;
        }

        private void setText(View view, int id, string text)
        {
            TextView textView = view.FindViewById<TextView>(id);
            textView.SetTypeface(typeface, TypefaceStyle.Normal);
            textView.Text = text;
        }

        private void setFlag(ImageView flag, string url)
        {
            // The generic flag is set right away, so a slow or failed download still leaves a flag
            // on the page. A non-empty URL then starts a download that replaces it.
            flag.SetImageDrawable(activity.Resources.GetDrawable(Resource.Drawable.generic_flag));
            if (!string.IsNullOrEmpty(url))
                System.Threading.ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(activity, flag, url, true));
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionNone;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }
    }
}
