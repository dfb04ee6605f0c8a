// Stand-in for Android.Graphics, Android.Graphics.Drawables, Android.Net and Android.Media (Mono.Android).
using System;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using Android.Content.Res;

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public struct Color
    {
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Transparent { get { return new Color(0, 0, 0, 0); } }
        public static Color Orange { get { return new Color(255, 165, 0); } }

        /// <summary>#RGB, #ARGB, #RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            // This accepts the three- and four-digit forms, surrounding spaces and a missing #,
            // but no colour names. Android's ParseColor takes only #RRGGBB or #AARRGGBB plus a set
            // of names such as red or blue.
            var hex = (colorString ?? "").Trim().TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            uint v;
            if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
                throw new ArgumentException("Unknown color " + colorString);
            if (hex.Length == 6)
                v |= 0xFF000000;
            return new Color((int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255, (int)(v >> 24));
        }

        public int ToArgb() { return (A << 24) | (R << 16) | (G << 8) | B; }

        public static implicit operator int(Color color) { return color.ToArgb(); }

        public override string ToString() { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
    }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string name) { Name = name; }

        public string Name { get; }

        /// <summary>The font file must exist in the app project's Assets folder.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            mgr.PathOf(path);
            return new Typeface(path);
        }

        public override string ToString() { return Name; }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(string source, int byteCount) { Source = source; ByteCount = byteCount; }

        /// <summary>Where the pixels came from: a drawable name or a URL.</summary>
        public string Source { get; set; }
        public int ByteCount { get; }

        public override string ToString() { return Source; }
    }

    public static class BitmapFactory
    {
        static readonly byte[][] signatures =
        {
            new byte[] { 0x89, 0x50, 0x4E, 0x47 }, new byte[] { 0xFF, 0xD8, 0xFF }, new byte[] { 0x47, 0x49, 0x46 }, new byte[] { 0x52, 0x49, 0x46, 0x46 }
        };

        public static Bitmap DecodeResource(Resources res, int id)
        {
            return new Bitmap(res.GetDrawable(id).ToString(), 0);
        }

        /// <summary>Null when the bytes are not a PNG, JPEG, GIF or WebP image.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            // Only the first bytes are compared and no pixels are decoded, so a truncated or
            // corrupt image with a known header still gives a Bitmap. Android's decoder returns
            // null for data it cannot decode.
            if (data == null || !signatures.Any(s => length >= s.Length && s.Select((b, i) => data[offset + i] == b).All(x => x)))
                return null;
            return new Bitmap(null, length);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        readonly string description;
        protected Drawable() { }
        internal Drawable(string description) { this.description = description; }
        public override string ToString() { return description; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
        public override string ToString() { return Bitmap?.ToString(); }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
        public override string ToString() { return Color.ToString(); }
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        string text;
        public static Uri Parse(string uriString) { return new Uri { text = uriString }; }
        public override string ToString() { return text; }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public string TypeName { get; internal set; }
        public bool IsConnected { get; internal set; }
    }

    /// <summary>The machine's network interfaces; loopback counts, the replacement servers are reached through it.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo[] GetAllNetworkInfo()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => new NetworkInfo { TypeName = n.Name, IsConnected = n.OperationalStatus == OperationalStatus.Up || (n.NetworkInterfaceType == NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down) })
                .ToArray();
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Android.Net.Uri.Parse("content://settings/system/" + (type == RingtoneType.Notification ? "notification_sound" : type == RingtoneType.Alarm ? "alarm_alert" : "ringtone"));
        }
    }
}
