// Replacement for MonoTouch.Dialog's ImageLoader (outside code compiled into the app): downloads images on a worker and caches them.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace MonoTouch.Dialog.Utilities
{
    /// <summary>
    /// Returns a cached image at once; otherwise starts one download per URL (through HttpClient, so
    /// http_proxy applies) and tells every waiting IImageUpdated when the image is in the cache.
    /// </summary>
    public static class ImageLoader
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly Dictionary<Uri, Drawable> cache = new Dictionary<Uri, Drawable>();
        static readonly Dictionary<Uri, List<IImageUpdated>> pending = new Dictionary<Uri, List<IImageUpdated>>();

        public static Drawable DefaultRequestImage(Uri uri, IImageUpdated notify)
        {
            lock (cache)
            {
                Drawable image;
                if (cache.TryGetValue(uri, out image))
                    return image;
                List<IImageUpdated> waiting;
                if (pending.TryGetValue(uri, out waiting))
                {
                    if (notify != null)
                        waiting.Add(notify);
                    return null;
                }
                pending[uri] = new List<IImageUpdated>();
                if (notify != null)
                    pending[uri].Add(notify);
            }
            Task.Run(() => Download(uri));
            return null;
        }

        static async Task Download(Uri uri)
        {
            Drawable image = null;
            try
            {
                var data = await http.GetByteArrayAsync(uri);
                var bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                if (bitmap != null)
                {
                    bitmap.Source = uri.ToString();
                    image = new BitmapDrawable(bitmap);
                }
            }
            catch (Exception)
            {
            }
            List<IImageUpdated> waiting;
            lock (cache)
            {
                waiting = pending[uri];
                pending.Remove(uri);
                if (image != null)
                    cache[uri] = image;
            }
            if (image != null)
                foreach (var w in waiting)
                    w.UpdatedImage(uri);
        }
    }
}
