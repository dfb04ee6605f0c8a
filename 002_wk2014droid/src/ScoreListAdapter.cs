/*
 * Shows a standings table: each Ranking row gives the club name, games played, points, a
 * Voor-Tegen score and a flag image, with all text in the supplied typeface.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Widget;
using Android.App;
using Android.Views;
using Android.Graphics;
using WK2014.BL;
using WK2014.DAL;
using Java;

namespace wk2014.droid
{
    public class ScoreListAdapter : BaseAdapter<Ranking>
    {
        protected Activity context;
        protected IList<Ranking> items;
        protected Typeface typeface;
        public ScoreListAdapter(Activity context, IList<Ranking> items, Typeface typeface): base()
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;
        }
        public override Ranking this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            
            // Rows are recycled, so every field is written on each call; the root of
            // score_list_item must be a LinearLayout.
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.score_list_item, parent, false)) as LinearLayout;
            TextView name = view.FindViewById<TextView>(Resource.Id.name);
            // Club name, played and points are shown as lowercased copies of the strings stored on
            // the Ranking.
            name.Text = items[position].ClubNaam.ToLower();
            TextView played = view.FindViewById<TextView>(Resource.Id.played);
            played.Text = items[position].Gespeeld.ToLower();
            TextView points = view.FindViewById<TextView>(Resource.Id.points);
            points.Text = items[position].Punten.ToLower();
            TextView score = view.FindViewById<TextView>(Resource.Id.score);
            // Joins the two values with a dash, e.g. Voor "3" and Tegen "1" give "3-1".
            score.Text = items[position].Voor +"-"+items[position].Tegen;
            ImageView flag = view.FindViewById<ImageView>(Resource.Id.flag);
            // Resets to the generic flag first, so a recycled row does not show the previous
            // team's flag while the new one loads.
            flag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.generic_flag));
            // The URL this row wants now: a late download for the row's previous team is not shown
            flag.Tag = items[position].Deelnemer.AfbeeldingUrl ?? "";
            // No download is queued for a missing or empty URL, which leaves the generic flag;
            // otherwise AppUtils.DownloadImage runs on a thread-pool thread.
            if(!string.IsNullOrEmpty(items[position].Deelnemer.AfbeeldingUrl))
            System.Threading.ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, flag, items[position].Deelnemer.AfbeeldingUrl,true));
            name.SetTypeface(typeface, TypefaceStyle.Normal);
            played.SetTypeface(typeface, TypefaceStyle.Normal);
            score.SetTypeface(typeface, TypefaceStyle.Normal);
            points.SetTypeface(typeface, TypefaceStyle.Normal);

            return view;
        }
    }
}
