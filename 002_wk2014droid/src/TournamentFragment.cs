/*
 * Fragment showing the tournament schedule. It inflates TournamentLayout and fills its list with
 * DataManager's match schedule through TournamentHeaderListAdapter. A tap asks the hosting
 * BaseHomeActivity for the report of that match's WedstrijdNummer.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System.Collections.Generic;
using Android.Views;
using WK2014;
using WK2014.BL;
using WK2014.DAL;
using Android.Net;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Support.V4.App;
namespace wk2014.droid
{
    public class TournamentFragment : Android.Support.V4.App.Fragment
    {
        public Android.Content.Context context;
        private ListView list;
        private Android.Graphics.Typeface typeface;
        private View view;
        private List<Match> data;
        private int goToIndex = -1;
        public TournamentFragment(Android.Content.Context context,Typeface typeface)
        {
            this.context = context;
            this.typeface = typeface;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            initActivity();
        }
        void initActivity()
        {

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.TournamentLayout, container, false);
            list = view.FindViewById<ListView>(Resource.Id.tournament_list);
            list.ItemClick += listItemClick;
            setData();
            return view;
        }

        void listItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The host activity must be a BaseHomeActivity or this cast throws; data is the same
            // list given to the adapter, so e.Position maps straight onto it.
            var activity = (BaseHomeActivity)base.Activity;
            activity.getReportItem(data[e.Position].WedstrijdNummer);
        }
        void setData()
        {
            // Null means no schedule: the list then gets no adapter and goToIndex is left
            // untouched.
            data = DataManager.GetMatchesSchedule();
            if (data != null)
            {
                var adapter = new TournamentHeaderListAdapter(Activity, data, typeface);
                this.list.Adapter = adapter;
                if (adapter.Count > 0)
                {
                    // Finds the first match in play; goToIndex is set only while it is still -1,
                    // so later Playing matches are skipped. E.g. states Finished, Playing, Playing
                    // give 1; no Playing match gives 0; an empty schedule leaves -1.
                    int i = 0;
                    foreach (var m in data)
                    {
                        if (m.State == MatchState.Playing && goToIndex == -1)
                        {
                            goToIndex = i;
                        }
                        i++;
                    }
                    if (goToIndex == -1)
                        goToIndex = 0;
                }
            }
        }
    }
}
