/*
 * Receives push messages through the GCM client library and shows them as Android notifications.
 * When GCM hands over a registration id, it is kept in a static property, and the device is
 * registered with an Azure notification hub after its earlier registrations are cleared. Each
 * incoming message's text and match number become a notification whose tap opens SplashActivity
 * with that match number, unless the pushenabled setting is "false".
 */
using System;
using ByteSmith.WindowsAzure.Messaging;
using Gcm.Client;
using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Media;
using Android.Util;
using System.Threading.Tasks;

namespace wk2014.droid
{
    [Service] // Must use the service tag
    public class GcmService : GcmServiceBase
    {
        public static string RegistrationID { get; private set; }
        private NotificationHub Hub { get; set; }

        public GcmService()
            : base("YOUR_GCM_SENDER_ID")
        { }

		/// <summary>
		/// Async void override: the two hub calls are awaited in order, so old registrations for
		/// this id are removed before the native one is added. Each call sits in its own try, so a
		/// failed unregistration still lets registration go ahead, and any exception is caught and
		/// ignored.
		/// </summary>
		protected override async void OnRegistered (Context context, string registrationId)
		{
			GcmService.RegistrationID = registrationId;
			Hub = new NotificationHub ("YOUR_HUB_NAME", "Endpoint=sb://YOUR_NAMESPACE.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY");
			try
			{
				await Task.Run (() => Hub.UnregisterAllAsync (registrationId));
			}
			catch (System.Exception ex)
			{
			}
			
			try{
				await Task.Run(() => Hub.RegisterNativeAsync (registrationId));
			}
			catch(System.Exception ex)
			{
			}
		}

        protected override void OnUnRegistered(Context context, string registrationId)
        {
        }

        protected override void OnMessage(Context context, Intent intent)
        {
            string msg = intent.Extras.GetString("message");
            string match = intent.Extras.GetString("match");
            createNotification(context, "SellaVel WK2014", msg,match);
        }
        protected override bool OnRecoverableError(Context context, string errorId)
        {
            return true;
        }
        protected override void OnError(Context context, string errorId)
        {

        }
        private void createNotification(Context context, string title, string message,string wedstrijdnummer)
        {
            try
            {
                // Only the exact string "false" turns notifications off; a missing setting returns
                // the empty default and leaves them on.
                if (AppUtils.getInstelling(context, "pushenabled", string.Empty) != "false")
                {
                    // Get the notification manager service
                    NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;

                    // Create the intent
                    Intent intent = new Intent(this, typeof(SplashActivity));
                    intent.PutExtra("match_id", wedstrijdnummer);
                    // Create the pending intent
                    PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.CancelCurrent);
                    // Android reads this as alternating off/on durations in milliseconds: wait
                    // 100, vibrate 200, wait 100, vibrate 500.
                    long[] pattern = new long[] { 100, 200, 100, 500 };

                    // Create a icon for version 11+
                    Bitmap bitmap = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.ic_notification);

                    // Create the notification
#pragma warning disable 618
                    Android.Support.V4.App.NotificationCompat.Builder builder = new Android.Support.V4.App.NotificationCompat.Builder(this)
                        .SetSmallIcon(Resource.Drawable.ic_stat_notify_msg)
                        .SetLargeIcon(bitmap)
                        .SetContentTitle(title)
                        .SetContentText(message)
                        .SetContentIntent(pendingIntent)
                        .SetAutoCancel(true)
                        .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                        .SetLights(Android.Graphics.Color.Orange, 500, 500)
                        .SetVibrate(pattern);
#pragma warning restore 618

                    // Every notification uses id 1, so a new message replaces the one still shown
                    // rather than adding another.
                    notificationManager.Notify(1, builder.Build());
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
