/*
 * Adapts a list of LineUpRow entries to a ListView. Each row holds home and away names, each with
 * a sub line. A section header is inserted above the first row of each run of equal Type. Item ids
 * are the positions themselves. Header visibility is decided by comparing a row's Type with the
 * previous row's, so rows of one Type must sit next to each other in items to form one section.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WK2014.SAL.Data;
using WK2014;

namespace wk2014.droid
{
	public class LineupListAdapter : BaseAdapter<LineUpRow> {
		   
		protected Activity context = null;
        protected IList<LineUpRow> items;
        protected Typeface typeface;

        public LineupListAdapter(Activity context, IList<LineUpRow> items, Typeface typeface) : base() {
			this.context = context;
			this.items = items;
			this.typeface = typeface;
		}
		
		public override LineUpRow this[int position] {  
			get { return items[position]; }
		}
		
		public override int Count {
			get { return items.Count; }
		}
		
		public override long GetItemId(int position) {
			return position;
		}



        /// <summary>
        /// convertView is ignored and a new item_lineup_list row is inflated on every call, so
        /// header visibility is decided afresh for each row.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LinearLayout view = this.context.LayoutInflater.Inflate(Resource.Layout.item_lineup_list, parent, false) as LinearLayout;

            TextView txtHomeTeam = view.FindViewById(Resource.Id.LabelHome) as TextView;
            TextView txtAwayTeam = view.FindViewById(Resource.Id.LabelAway) as TextView;
            TextView txtHomeSub = view.FindViewById(Resource.Id.homeSub) as TextView;
            TextView txtAwaySub = view.FindViewById(Resource.Id.awaySub) as TextView;

            LinearLayout headerView = view.FindViewById(Resource.Id.headerView) as LinearLayout;
            TextView txtHeader = headerView.FindViewById(Resource.Id.txtHeader) as TextView;
   
       


            txtHomeTeam.SetTypeface(typeface, TypefaceStyle.Normal);
            txtAwayTeam.SetTypeface(typeface, TypefaceStyle.Normal);
            txtHomeSub.SetTypeface(typeface, TypefaceStyle.Normal);
            txtAwaySub.SetTypeface(typeface, TypefaceStyle.Normal);

            txtHeader.SetTypeface(typeface, TypefaceStyle.Normal);

            // All four name fields are shown in lower case.
            txtHomeTeam.Text = items[position].Home.ToLower();
            txtAwayTeam.Text = items[position].Away.ToLower();
            txtHomeSub.Text = items[position].HomeSub.ToLower();
            txtAwaySub.Text = items[position].AwaySub.ToLower();

            // Example: Types A, A, B give a visible header "A" at position 0, none at position 1,
            // and header "B" at position 2. The first row always gets a header.
            if (position > 0)
            {
                if (items[position].Type != items[position - 1].Type)
                {
                    headerView.Visibility = ViewStates.Visible;
                    // Translate turns the Type value into the header text.
                    txtHeader.Text = items[position].Type.Translate();
                }
                else
                {
                    headerView.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                headerView.Visibility = ViewStates.Visible;
                txtHeader.Text = items[position].Type.Translate();
            }

            return view;
        }
	}
}
