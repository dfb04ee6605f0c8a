using System;
using Android.App;
using Android.Widget;
using MonoTouch.Dialog.Utilities;

namespace wk2014.droid.AL
{
    /// <summary>
    /// Puts a loaded image on its ImageView (on the UI thread) as long as the view still asks for that URL.
    /// </summary>
    public class ImageWrapper : IImageUpdated
    {
        private readonly ImageView imageView;
        private readonly Activity activity;

        public ImageWrapper(ImageView imageView, Activity activity)
        {
            this.imageView = imageView;
            this.activity = activity;
        }

        public void UpdatedImage(Uri uri)
        {
            activity.RunOnUiThread(() =>
            {
                // A reused list row may ask for another image meanwhile; its tag holds the URL it wants now
                if (imageView.Tag != null && imageView.Tag.ToString() == uri.OriginalString)
                    imageView.SetImageDrawable(ImageLoader.DefaultRequestImage(uri, this));
            });
        }
    }
}
