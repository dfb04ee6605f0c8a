/*
 * Shows a fragment listing Pagina entries, optionally appending a "Meldingen" settings row, and
 * routes each tap by the entry. The settings row flips its status text between "aan" and "uit" and
 * stores "pushenabled" through AppUtils.setInstelling. The problem-report row opens a send intent
 * with a translated address and subject and a body of app, device and OS details. The rate-app row
 * opens a translated link, and any other row opens MoreDetailActivity with the entry's Html and
 * Naam.
 */
using System;
using System.Collections.Generic;
using MonoTouch.Dialog;
using MonoTouch.Dialog.Utilities;
using System.Drawing;
using WK2014.DAL;
using WK2014.BL;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using Android.Graphics.Drawables;
using Android.Net;

namespace wk2014.droid
{
	public class MoreFragment : Android.Support.V4.App.Fragment
	{
		public Context context;
		private ListView listView;
		private Typeface typeface;
		/// <summary>
		/// This is the caller's list itself, not a copy, so SetData's appended settings row also
		/// appears in the caller's list.
		/// </summary>
		private List<Pagina> items;
		private bool enableSettings;

		public MoreFragment(Context context, Typeface typeface, List<Pagina> items, bool enableSettings) {
			this.context = context;
			this.typeface = typeface;
			this.items = items;
			this.enableSettings = enableSettings;
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			this.initActivity();
		}

		private void initActivity()
		{

		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Use this to return your custom view for this Fragment
			View v = inflater.Inflate (Resource.Layout.MoreLayout, container, false);
			listView = v.FindViewById<ListView> (Resource.Id.moreListView);
			// SetData binds to listView, so it must run after the lookup above.
			this.SetData ();

			return v;
		}

		void onMoreItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			// Rows are matched first by Id, then by Type; e.Position indexes items directly
			// because the adapter displays that same list.
			if (items [e.Position].Id == "wk2014settings") {
				
				Console.WriteLine(sender);

				ListView list = sender as ListView;

				// GetChildAt counts only visible rows, so the adapter position is shifted by
				// FirstVisiblePosition; position 7 with row 5 first visible gives child 2.
				LinearLayout llItem = list.GetChildAt (e.Position - list.FirstVisiblePosition) as LinearLayout;
				TextView txtStatus = llItem.FindViewById (Resource.Id.txtStatus) as TextView;

				// The displayed text is the state: "aan" becomes "uit" and stores "false", while
				// any other text, empty included, becomes "aan" and stores "true".
				if (txtStatus.Text == "aan") {
					txtStatus.Text = "uit";
					txtStatus.SetTextColor (context.Resources.GetColor(Resource.Color.opgewekteteen));
					AppUtils.setInstelling(context, "pushenabled", "false");
				} else {
					txtStatus.Text = "aan";
					txtStatus.SetTextColor (context.Resources.GetColor(Resource.Color.nadruk));
					AppUtils.setInstelling(context, "pushenabled", "true");
				}

			} else if (items [e.Position].Type == WK2014.ScreenType.MELDPROBLEEM) {
				/* Hack om mail te versturen via app */
				Intent email = new Intent (Intent.ActionSend);
				email.SetType ("text/plain");
				email.PutExtra(Intent.ExtraEmail, new string[]{ WK2014.Extensions.Translate("meer_probleem_mail_emailadres") });
				email.PutExtra (Intent.ExtraSubject, WK2014.Extensions.Translate("meer_probleem_mail_titel"));
				// The body gives the app version from package info, then manufacturer and model,
				// then the OS codename with its SDK level, one per line.
				email.PutExtra (Intent.ExtraText, "App : SellaVel WK2014 v"+  context.PackageManager.GetPackageInfo("nl.wk2014.sellavel", 0).VersionName +
														System.Environment.NewLine + "Device : " + Build.Manufacturer + " - " + Build.Model
														+ System.Environment.NewLine + "OS : " + Build.VERSION.Codename + " (" + Build.VERSION.SdkInt + ")" );
				StartActivity (email);

			} else if (items [e.Position].Type == WK2014.ScreenType.WAARDEERAPP) {
				/* Hack om te kunnen schrijven in playstore */
				StartActivity(new Intent (Intent.ActionView, Android.Net.Uri.Parse (WK2014.Extensions.Translate("meer_waardeer_app_link_android"))));


			} else {
				// Default rows show their Html content with Naam as the title.
				Intent moreDetailActivity = new Intent (context, typeof(MoreDetailActivity));
				moreDetailActivity.PutExtra ("html", items[e.Position].Html);
				moreDetailActivity.PutExtra ("titel", items[e.Position].Naam);
				StartActivity (moreDetailActivity);
			}

		}

		void SetData() {
			// The settings row is appended once, even when SetData runs again on the same list.
			if (this.enableSettings && !items.Exists(p => p.Id == "wk2014settings")) {
				Pagina settings = new Pagina();
				settings.Naam = "Meldingen";
				settings.Id = "wk2014settings";
				items.Add(settings);
			}
			MoreListAdapter adapter = new MoreListAdapter (Activity, items, typeface);
			listView.Adapter = adapter;
			adapter.NotifyDataSetChanged ();
			listView.InvalidateViews ();
			// The handler is attached to the list just inflated in OnCreateView, so each created
			// view gets its own subscription.
			listView.ItemClick += onMoreItemClick;

		}

	}
}
