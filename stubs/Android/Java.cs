// Stand-in for the Java bindings of Mono.Android: Java.Lang.Object, Java.Net.URL/HttpURLConnection, Android.Runtime.
using System;
using System.Net.Http;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    public static class ResourceIdManager
    {
        // Library resource ids are plain constants here; nothing needs updating.
        public static void UpdateIdValues() { }
    }
}

namespace Java.Lang
{
    public class Object : Android.Runtime.IJavaObject
    {
        object value;

        public Object() { }
        /// <summary>
        /// This stub ignores both the handle and the ownership, unlike Mono.Android, where this
        /// constructor wraps the given JNI reference.
        /// </summary>
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

        /// <summary>
        /// The handle is always IntPtr.Zero in this stub, unlike Mono.Android, where a live
        /// object's Handle is its JNI reference to the Java peer.
        /// </summary>
        public IntPtr Handle { get { return IntPtr.Zero; } }

        public Class Class { get { return new Class(GetType()); } }

        public override string ToString()
        {
            return value != null ? value.ToString() : GetType().FullName + "@" + GetHashCode().ToString("x");
        }

        static Object Box(object v) { return v == null ? null : new Object { value = v }; }
        public static implicit operator Object(string v) { return Box(v); }
        public static implicit operator Object(int v) { return Box(v); }
        public static implicit operator Object(long v) { return Box(v); }
        public static implicit operator Object(bool v) { return Box(v); }
        public static implicit operator Object(double v) { return Box(v); }
    }

    public sealed class Class
    {
        readonly Type type;
        internal Class(Type type) { this.type = type; }
        public string Name { get { return type.FullName; } }
        public override string ToString() { return "class " + type.FullName; }
    }
}

namespace Java.Net
{
    public enum HttpStatus { Ok = 200, BadRequest = 400 }

    public class URL : Java.Lang.Object
    {
        readonly Uri uri;
        public URL(string spec) { uri = new Uri(spec); }
        public URLConnection OpenConnection() { return new HttpURLConnection(uri); }
        public override string ToString() { return uri.OriginalString; }
    }

    public abstract class URLConnection : Java.Lang.Object
    {
        public int ConnectTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public abstract void Connect();
    }

    /// <summary>Runs the request through HttpClient, so the http_proxy setting applies.</summary>
    public class HttpURLConnection : URLConnection
    {
        readonly Uri uri;
        readonly HttpRequestMessage request = new HttpRequestMessage();
        HttpResponseMessage response;

        internal HttpURLConnection(Uri uri) { this.uri = uri; RequestMethod = "GET"; }

        public string RequestMethod { get; set; }

        public void SetRequestProperty(string key, string value)
        {
            request.Headers.TryAddWithoutValidation(key, value);
        }

        public override void Connect()
        {
            if (response != null)
                return;
            request.Method = new HttpMethod(RequestMethod);
            request.RequestUri = uri;
            var handler = new SocketsHttpHandler();
            if (ConnectTimeout > 0)
                handler.ConnectTimeout = TimeSpan.FromMilliseconds(ConnectTimeout);
            using (var client = new HttpClient(handler))
            {
                // The read timeout here caps the whole request at ConnectTimeout plus ReadTimeout,
                // unlike Java, where the read timeout limits each wait for data on the socket.
                client.Timeout = ReadTimeout > 0 ? TimeSpan.FromMilliseconds(ConnectTimeout + ReadTimeout) : System.Threading.Timeout.InfiniteTimeSpan;
                response = client.Send(request);
            }
        }

        public HttpStatus ResponseCode
        {
            get { Connect(); return (HttpStatus)(int)response.StatusCode; }
        }
    }
}
