/*
 * Binds participants to item_participant rows: a lower-cased name in the shared typeface and a
 * flag image loaded on a thread-pool thread. Item ids are the positions themselves. Rows can be
 * recycled through convertView, so each bind resets the flag to the placeholder and stores the
 * wanted URL in the view's Tag before any download starts.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WK2014.BL;
using WK2014.DAL;

namespace wk2014.droid
{
	public class ParticipantsListAdapter : BaseAdapter<Deelnemer> {
		   
		protected Activity context = null;
        protected List<Deelnemer> items;
        protected Typeface typeface;

        public ParticipantsListAdapter(Activity context, List<Deelnemer> items, Typeface typeface) : base() {
			this.context = context;
			this.items = items;
			this.typeface = typeface;
		}
		
		public override Deelnemer this[int position] {  
			get { return items[position]; }
		}
		
		public override int Count {
			get { return items.Count; }
		}
		
		public override long GetItemId(int position) {
			return position;
		}



		public override View GetView(int position, View convertView, ViewGroup parent) {
            // Reuses the recycled row that ListView passes in, and otherwise inflates a new one.
            LinearLayout view = (convertView ?? this.context.LayoutInflater.Inflate(Resource.Layout.item_participant, parent, false)) as LinearLayout;

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtName);
            txtTitle.Text = items[position].Naam.ToLower();

            ImageView flag = view.FindViewById<ImageView>(Resource.Id.flag);
            // The placeholder is set first, so a recycled row never keeps the previous
            // participant's flag.
            flag.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.flag_placeholder));
            // The URL this row wants now: a late download for the row's previous team is not shown
            flag.Tag = items[position].AfbeeldingUrl ?? "";

            // Rows with a null or empty URL keep the placeholder, and no download is queued.
            if (!String.IsNullOrEmpty(items[position].AfbeeldingUrl))
            {
                 // The download runs off the UI thread. The lambda captures position and this
                 // row's flag view.
                 System.Threading.ThreadPool.QueueUserWorkItem(o => AppUtils.DownloadImage(context, flag, items[position].AfbeeldingUrl, true));
            }

            txtTitle.SetTypeface(typeface, TypefaceStyle.Normal);

            return view;
        }

        

	}
}
