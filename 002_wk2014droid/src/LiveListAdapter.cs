/*
 * Binds a list of Match objects to rows of the listitem_schedulelive layout. GetView reuses a
 * recycled row when it gets one, and on every call it resets fonts, colors, shadows, texts and
 * flags, so nothing from the row's previous match stays. It then fills in place and time, class,
 * team names and scores, and queues background downloads for both team flags. The indexer and
 * Count read the list passed to the constructor directly, so they follow any change made to that
 * list.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Threading;
using WK2014;
using WK2014.BL;
using WK2014.DAL;


namespace wk2014.droid
{

    public class LiveListAdapter : BaseAdapter<Match>
    {
        protected Activity context;
        protected IList<Match> items;
        protected Typeface typeface;

        public LiveListAdapter(Activity context, IList<Match> items, Typeface typeface) : base()
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;

        }
        /// <summary>
        /// Gives the match at that position in the list.
        /// </summary>
        public override Match this[int position]
        {
            get
            {

                return items[position];
            }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// The id is just the position, so an item's id changes when the list order changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A null convertView means nothing to recycle, so a new row is inflated for the parent
            // without attaching it.
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.listitem_schedulelive, parent, false) as LinearLayout;
            var placeTime = view.FindViewById(Resource.Id.txtPlaceTime) as TextView;

            var txtHomeTeam = view.FindViewById(Resource.Id.txtHomeTeam) as TextView;
            var txtGuestTeam = view.FindViewById(Resource.Id.txtGuestTeam) as TextView;
            var txtHomeScore = view.FindViewById(Resource.Id.txtHomeScore) as TextView;
            var txtGuestScore = view.FindViewById(Resource.Id.txtGuestScore) as TextView;
            var txtDate = view.FindViewById(Resource.Id.txtDate) as TextView;
            var txtGroup = view.FindViewById(Resource.Id.txtGroup) as TextView;
            var guestFlag = view.FindViewById(Resource.Id.guestFlag) as ImageView;
            var homeFlag = view.FindViewById(Resource.Id.homeFlag) as ImageView;

            // Fonts and colors are set on every bind, since a recycled row may come from anywhere.
            placeTime.SetTypeface(typeface, TypefaceStyle.Normal);
            txtHomeTeam.SetTypeface(typeface, TypefaceStyle.Normal);
            txtGuestTeam.SetTypeface(typeface, TypefaceStyle.Normal);
            txtHomeScore.SetTypeface(typeface, TypefaceStyle.Normal);
            txtGuestScore.SetTypeface(typeface, TypefaceStyle.Normal);
            txtDate.SetTypeface(typeface, TypefaceStyle.Normal);


            txtHomeScore.SetTextColor(context.Resources.GetColor(Resource.Color.textgray));
            txtGuestScore.SetTextColor(context.Resources.GetColor(Resource.Color.textgray));
            txtHomeTeam.SetTextColor(context.Resources.GetColor(Resource.Color.textgray));
            txtGuestTeam.SetTextColor(context.Resources.GetColor(Resource.Color.textgray));
            txtGroup.SetTextColor(context.Resources.GetColor(Resource.Color.textgray));
            placeTime.SetTextColor(context.Resources.GetColor(Resource.Color.darkblue));
            txtDate.SetTextColor(context.Resources.GetColor(Resource.Color.darkblue));

            // A radius of 0 removes any shadow layer from these texts.
            txtHomeScore.SetShadowLayer(0, 0, 0, Color.White);
            txtGuestScore.SetShadowLayer(0, 0, 0, Color.White);
            txtHomeTeam.SetShadowLayer(0, 0, 0, Color.White);
            txtGuestTeam.SetShadowLayer(0, 0, 0, Color.White);
            txtGroup.SetShadowLayer(0, 0, 0, Color.White);
            placeTime.SetShadowLayer(0, 0, 0, Color.White);
            txtDate.SetShadowLayer(0, 0, 0, Color.White);

            //Getting Button
            Button btna = view.FindViewById(Resource.Id.btnWatchScore) as Button;
            // The button only gets its font here; this adapter sets no click handler on it.
            btna.SetTypeface(typeface, TypefaceStyle.Normal);



            // PlaceTime must not be null, as it is lowercased without a check.
            placeTime.Text = items[position].PlaceTime.ToLower();
            
            // Competition, Deelnemer1 and Deelnemer2 are dereferenced directly, so every match
            // needs all three set. An empty value leaves its text empty, not the previous match's.
            txtDate.Text = txtHomeTeam.Text = txtGuestTeam.Text = "";
            if (!String.IsNullOrEmpty(items[position].Competition.Klasse))
            {
                txtDate.Text = items[position].Competition.Klasse.ToLower();
            }
            if (!String.IsNullOrEmpty(items[position].ClubNaam1))
            {
                txtHomeTeam.Text = items[position].ClubNaam1.ToLower();
            }
            if (!String.IsNullOrEmpty(items[position].ClubNaam2))
            {
                txtGuestTeam.Text = items[position].ClubNaam2.ToLower();
            }


            // Both flags go back to the default image first, so the row shows it until a download
            // finishes.
            guestFlag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.img_default_flag));
            homeFlag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.img_default_flag));
            // The URLs this row wants now: a late download for the row's previous match is not shown
            homeFlag.Tag = items[position].Deelnemer1.AfbeeldingUrl ?? "";
            guestFlag.Tag = items[position].Deelnemer2.AfbeeldingUrl ?? "";
            if(!String.IsNullOrEmpty(items[position].Deelnemer1.AfbeeldingUrl)){
                // The download runs on a pool thread and captures this row's ImageView.
                ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context,homeFlag,items[position].Deelnemer1.AfbeeldingUrl,true));
            }
            // The guest flag follows the same rule as the home flag, with Deelnemer2's URL.
            if (!String.IsNullOrEmpty(items[position].Deelnemer2.AfbeeldingUrl))
            {
                ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, guestFlag, items[position].Deelnemer2.AfbeeldingUrl, true));
            }
            // A score shows only once the match is no longer in Program; an empty score or a match not
            // yet begun shows "-".
            if (!String.IsNullOrEmpty(items[position].PuntenTeam1) && items[position].State != MatchState.Program)
            {
                // For example, PuntenTeam1 "2" on a match still in Program shows "-", and once the
                // state has moved on it shows "2".
                txtHomeScore.Text = items[position].PuntenTeam1;
            }
            else
            {
                txtHomeScore.Text = "-";
            }
            if (!String.IsNullOrEmpty(items[position].PuntenTeam2) && items[position].State != MatchState.Program)
            {
                txtGuestScore.Text = items[position].PuntenTeam2;
            }
            else
            {
                txtGuestScore.Text = "-";
            }
            
            // The background is set on every bind, so recycled and new rows look the same.
            view.SetBackgroundDrawable(context.Resources.GetDrawable(Resource.Drawable.matchdetail_button));

            return view;

        }
    }
}
