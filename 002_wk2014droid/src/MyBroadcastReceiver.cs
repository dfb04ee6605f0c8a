/*
 * Declares a GCM broadcast receiver, guarded by the GCM intents permission, for GCM message,
 * registration callback and library retry intents. GcmService is its type argument to
 * GcmBroadcastReceiverBase. Its own members are a sender ID list and a tag constant.
 */
using Gcm.Client;
using Android.Content;
using Android.Util;
using Android.App;

namespace wk2014.droid
{
	[Android.Content.BroadcastReceiver(Permission=Gcm.Client.Constants.PERMISSION_GCM_INTENTS)]
	[Android.App.IntentFilter(new string[]{Gcm.Client.Constants.INTENT_FROM_GCM_MESSAGE}, Categories=new string[]{"@PACKAGE_NAME@"})]

	[Android.App.IntentFilter(new string[]{Gcm.Client.Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK}, Categories=new string[]{"@PACKAGE_NAME@"})]

	[Android.App.IntentFilter(new string[]{Gcm.Client.Constants.INTENT_FROM_GCM_LIBRARY_RETRY}, Categories=new string[]{"@PACKAGE_NAME@"})]
	public class MyBroadcastReceiver : GcmBroadcastReceiverBase<GcmService>
	{
		
		public static string[] SENDER_IDS = new string[] { "YOUR_GCM_SENDER_ID" };
		
		public const string TAG = "SellaVelWK2014";

		public MyBroadcastReceiver ()
		{
		}
	}
}
