/*
 * Shows one host city's detail screen. It reads the "id" int extra set by CitiesFragment and loads
 * that Speelstad from DataManager. It then fills the stadium image, the name, the stadium text, an
 * HTML description in a WebView and one row per entry of the city's Data. OnCreate first calls
 * setActivity with the layout, then initActivity to find the WebView, then setData, which uses
 * that WebView. setActivity, setFontTextView and tf come from BaseActivity.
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
    public class CityDetailActivity : BaseActivity
    {
        private WebView webview;
        private int id;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            setActivity(Resource.Layout.dialog_item_stadion, "speelstad");
            initActivity();
            setData();
        }

        private void initActivity()
        {
            webview = FindViewById(Resource.Id.webview) as WebView;
        }

        private void setData()
        {

            // With the -1 default, a missing extra skips the whole fill and leaves the layout as
            // inflated. Id 0 is still accepted.
            id = Intent.GetIntExtra("id", -1);
            if (id >= 0)
            {
                Speelstad speelstad = DataManager.GetSpeelstad(id);

                ImageView stadionImage = FindViewById(Resource.Id.imgStadion) as ImageView;
                AppUtils.DownloadImage(this, stadionImage, speelstad.AfbeeldingStadionUrl, true);

                TextView txtNaam = FindViewById(Resource.Id.label) as TextView;
                // Name and stadium are shown in lower case, as are the data rows below.
                txtNaam.Text = speelstad.Naam.ToLower();

                TextView txtStadion = FindViewById(Resource.Id.txtStadion) as TextView;
                txtStadion.Text = speelstad.Stadion.ToLower();

                TextView txtheaderMeer = FindViewById(Resource.Id.dialoghaederMeerTextView) as TextView;




                setFontTextView(txtNaam, tf);
                setFontTextView(txtStadion, tf);
                setFontTextView(txtheaderMeer, tf);


                webview.Settings.JavaScriptEnabled = true;
                // A null base URL and an explicit utf-8 encoding render the description string as
                // inline HTML.
                webview.LoadDataWithBaseURL(null, speelstad.BeschrijvingHtml, "text/html", "utf-8", null);
                webview.SetBackgroundColor(Android.Graphics.Color.Transparent);


                // data

                LinearLayout container = FindViewById(Resource.Id.container) as LinearLayout;
                // Each key/value pair in Data becomes one item_data row, appended to container in
                // enumeration order. An empty collection adds no rows.
                foreach (var item in speelstad.Data)
                {
                    // The row is inflated with no parent, so it is attached only by the AddView
                    // call below.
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
}
