/*
 * Shows a participant's (Deelnemer) detail screen from the "code" string extra set by
 * ParticipantsFragment. It fills the title and class, a downloaded flag image, an HTML description
 * and one row per Data entry. OnCreate calls setActivity with the dialog_item layout, then
 * initActivity to find the WebView, then setData, which uses it.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WK2014.DAL;
using WK2014.BL;
using Android.Webkit;

namespace wk2014.droid
{
    [Activity(Theme = "@style/noAnimTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ParticipantDetailActivity : BaseActivity
    {
        private WebView webview;
        private string code;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            setActivity(Resource.Layout.dialog_item, "deelnemer");
            initActivity();
            setData();
        }

        private void initActivity()
        {
            webview = FindViewById(Resource.Id.webview) as WebView;
        }

        private void setData()
        {

            // The code comes from the "code" extra that ParticipantsFragment puts in its Intent.
            code = Intent.GetStringExtra("code");

            Deelnemer deelnemer = DataManager.GetDeelnemerCode(code);

            TextView txtNaam = FindViewById<TextView>(Resource.Id.txtTitle);
            txtNaam.Text = deelnemer.Naam;
            

            TextView txtKlasse = FindViewById<TextView>(Resource.Id.txtSubtitle);
            // The subtitle is the Klasse of the participant's RankingCompetition.
            txtKlasse.Text = deelnemer.RankingCompetition.Klasse;


            // meer header

            TextView txtheaderMeer = FindViewById(Resource.Id.dialoghaederMeerTextView) as TextView;


            ImageView flag = FindViewById<ImageView>(Resource.Id.flag);
            // The background drawable is cleared before DownloadImage puts the flag into the view.
            flag.SetBackgroundDrawable(null);
            AppUtils.DownloadImage(this, flag, deelnemer.AfbeeldingUrl, true);

            setFontTextView(txtKlasse, tf);
            setFontTextView(txtNaam, tf);
            setFontTextView(txtheaderMeer, tf);

            // Same rendering as the city screen: inline HTML with no base URL, JavaScript on and a
            // transparent background.
            webview.Settings.JavaScriptEnabled = true;
            webview.LoadDataWithBaseURL(null, deelnemer.BeschrijvingHtml, "text/html", "utf-8", null);
            webview.SetBackgroundColor(Android.Graphics.Color.Transparent);


            // data

            LinearLayout container = FindViewById(Resource.Id.container) as LinearLayout;
            // Each Data key/value pair becomes an item_data row, lower-cased and appended in
            // enumeration order.
            foreach (var item in deelnemer.Data)
            {
                LinearLayout row = LayoutInflater.Inflate(Resource.Layout.item_data, null, false) as LinearLayout;

                TextView label = row.FindViewById(Resource.Id.label) as TextView;
                TextView value = row.FindViewById(Resource.Id.value) as TextView;

                setFontTextView(label, tf);
                setFontTextView(value, tf);

                label.Text = item.Key.ToLower();
                value.Text = item.Value.ToLower();

                container.AddView(row);
            }

            

        }

    }
}
