/*
 * Lists every participant from DataManager.GetDeelnemers in a ListView through
 * ParticipantsListAdapter and opens ParticipantDetailActivity for a tapped row. OnCreateView
 * inflates the layout, hooks up clicks and calls setData before returning the view, so items is
 * loaded before any click can arrive.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using WK2014.BL;
using WK2014.DAL;

namespace wk2014.droid
{
	public class ParticipantsFragment : Android.Support.V4.App.Fragment {

        public Android.Content.Context context = null;
        Android.Widget.ListView listView;
        Android.Graphics.Typeface typeface;
        protected List<Deelnemer> items;
        View view;

        public ParticipantsFragment(Android.Content.Context context, Android.Graphics.Typeface typeface)
        {
			this.context = context;
			this.typeface = typeface;
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        // Instantieer template
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.listview, container, false);
            listView = (ListView)view.FindViewById(Resource.Id.listView);
            listView.ItemClick += onItemClick;
            setData();

            return view;
        }

        void onItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(context, typeof(ParticipantDetailActivity));
            // Passes the tapped participant's Code as the "code" extra, which
            // ParticipantDetailActivity looks up.
            intent.PutExtra("code", items[e.Position].Code);
            StartActivity(intent);
        }

        private void setData()
        {
            // The fragment and the adapter share this list, so e.Position in onItemClick indexes
            // the participant that was tapped.
            items = DataManager.GetDeelnemers();

            ParticipantsListAdapter adapter = new ParticipantsListAdapter(Activity, items, typeface);

            listView.Adapter = adapter;
            adapter.NotifyDataSetChanged();
            listView.InvalidateViews();
        }

    }
}
