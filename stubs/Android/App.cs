// Stand-in for Android.App (Mono.Android): activities, application, dialogs, notifications, services.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    public class Application : ContextWrapper
    {
        public Application() { }
        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
    }

    public class Activity : ContextWrapper
    {
        internal bool started, resumed;
        internal readonly List<Dialog> dialogs = new List<Dialog>();
        FrameLayout content;

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public Application Application { get { return AndroidHost.Application; } }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }
        public IWindowManager WindowManager { get { return new WindowManagerImpl(); } }
        internal bool NoHistory { get { return GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true; } }

        /// <summary>The window content: the layout given to SetContentView is its only child.</summary>
        public ViewGroup ContentRoot { get { return content ?? (content = new FrameLayout(this)); } }
        public IEnumerable<Dialog> ShowingDialogs { get { return dialogs.FindAll(d => d.IsShowing); } }

        /// <summary>
        /// These lifecycle callbacks are empty, and nothing checks that an override calls the base
        /// method. Android throws a SuperNotCalledException when an override of OnCreate, OnStart,
        /// OnRestart, OnResume, OnPause, OnStop or OnDestroy skips that call.
        /// </summary>
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        protected internal virtual void OnStop() { }
        protected internal virtual void OnDestroy() { }
        public virtual void OnAttachedToWindow() { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        internal virtual void DispatchResume() { }
        internal virtual void DispatchPause() { }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void Finish()
        {
            IsFinishing = true;
            AndroidHost.Finish(this);
        }

        public void SetContentView(int layoutResID)
        {
            ContentRoot.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, ContentRoot, true);
        }

        public View FindViewById(int id)
        {
            return ContentRoot.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return View.Cast<T>(FindViewById(id));
        }

        public void RunOnUiThread(Action action)
        {
            if (AndroidHost.OnUiThread)
                action();
            else
                AndroidHost.Post(action);
        }
    }

    public class Dialog : Java.Lang.Object
    {
        readonly FrameLayout content;

        public Dialog(Context context)
        {
            Context = context;
            content = new FrameLayout(context);
        }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; set; } = true;
        public ViewGroup ContentRoot { get { return content; } }

        public void SetContentView(int layoutResID)
        {
            content.RemoveAllViews();
            LayoutInflater.From(Context).Inflate(layoutResID, content, true);
        }

        /// <summary>
        /// Show only sets IsShowing and records the dialog on its activity for Back and
        /// ShowingDialogs. No window is shown, unlike Android, where Show adds the dialog's window
        /// on top of the activity.
        /// </summary>
        public void Show()
        {
            IsShowing = true;
            var activity = Context as Activity;
            if (activity != null && !activity.dialogs.Contains(this))
                activity.dialogs.Add(this);
        }

        public void Dismiss()
        {
            IsShowing = false;
            (Context as Activity)?.dialogs.Remove(this);
        }

        public void Cancel() { Dismiss(); }
    }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public string Title { get; set; }
        public string Message { get; set; }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            var dialog = new ProgressDialog(context) { Title = title, Message = message, Cancelable = false };
            dialog.Show();
            return dialog;
        }
    }

    public class Notification : Java.Lang.Object
    {
        public int Id { get; internal set; }
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public int SmallIcon { get; internal set; }
        public Android.Graphics.Bitmap LargeIcon { get; internal set; }
        public Android.Net.Uri Sound { get; internal set; }
        public long[] Vibrate { get; internal set; }
        public int LightColor { get; internal set; }
    }

    /// <summary>Keeps the posted notifications, newest last, one per id.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        public static readonly List<Notification> Notifications = new List<Notification>();

        public void Notify(int id, Notification notification)
        {
            lock (Notifications)
            {
                notification.Id = id;
                Notifications.RemoveAll(n => n.Id == id);
                Notifications.Add(notification);
            }
            AndroidHost.Report("notification: " + notification.ContentTitle + ": " + notification.ContentText);
        }

        public void Cancel(int id)
        {
            lock (Notifications)
                Notifications.RemoveAll(n => n.Id == id);
        }

        /// <summary>The user opens the newest notification; false when there is none.</summary>
        public static bool OpenNewest()
        {
            Notification n;
            lock (Notifications)
            {
                if (Notifications.Count == 0)
                    return false;
                n = Notifications[Notifications.Count - 1];
                if (n.AutoCancel)
                    Notifications.Remove(n);
            }
            n.ContentIntent?.Send();
            return true;
        }
    }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728, CancelCurrent = 268435456 }

    public class PendingIntent : Java.Lang.Object
    {
        Context context;

        public Intent Intent { get; private set; }

        /// <summary>
        /// requestCode and flags are ignored, so each call gives a new PendingIntent holding this
        /// very intent object. Android matches an existing PendingIntent by intent and request code
        /// and, with UpdateCurrent, keeps it but replaces its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent { context = context, Intent = intent };
        }

        public void Send()
        {
            AndroidHost.StartActivity(context, Intent);
        }
    }

    public class Service : ContextWrapper
    {
    }

    public abstract class IntentService : Service
    {
    }
}
