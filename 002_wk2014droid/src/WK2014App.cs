/*
 * Application object that keeps a static Current reference. From OnCreate it runs a one-minute
 * System.Timers.Timer whose ticks call AppData.CreateDataCache(true). It also subscribes to
 * UpdateManager.UpdateFinished; that handler logs success and sets the timer enabled again.
 */
using System;
using System.Runtime;
using WK2014.BL;
using WK2014.DAL;
using WK2014.BL.Contracts;
using WK2014.BL.Managers;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using System.Timers;

namespace wk2014.droid
{
    //
    // The [Application] attribute is required for all Android
    // applications. The attribute allows you to specify several
    // properties for the application, including theme, label, and
    // icon.
    //
    [Application]
    public class WK2014App : Application
    {
        /// <summary>
        /// Elapsed events of a System.Timers.Timer are raised on thread-pool threads, not the UI
        /// thread.
        /// </summary>
        private System.Timers.Timer updateTimer;

        public static WK2014App Current { get; private set; }

        public WK2014App(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            // Current is set in the constructor, so it is available before OnCreate runs.
            WK2014App.Current = this; 
             
        }


        public override void OnCreate()
        {
            base.OnCreate();

            AppUtils.Log("WK2014App : OnCreate (update-proces) gestart...");

            // bind to the UpdateFinished event
            UpdateManager.UpdateFinished += this.HandleFinishedUpdate;
            
            // 60000 ms is one minute. AutoReset defaults to true, so the timer fires repeatedly
            // while enabled.
            updateTimer = new System.Timers.Timer(60000);
            updateTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimeEvent);
            updateTimer.Enabled = true;
        }


        private void OnTimeEvent(object source, ElapsedEventArgs e)
        {
            // Any exception from the cache update is logged and goes no further than this handler.
            try
            {
                checkUpdate();
            }
            catch (Exception ex)
            {
                AppUtils.Log("OnTimeEvent catch (" + ex.Message + ")");
            }
        }


        public override void OnTerminate()
        {
            // Stops further ticks before the application is torn down.
            updateTimer.Enabled = false; 
            
            base.OnTerminate();
        }


        


        private void checkUpdate()
        {
            AppUtils.Log("OnTimeEvent checkUpdate()");
            AppData.CreateDataCache(true);
        }

        

        // handle the UpdateFinished event
        private void HandleFinishedUpdate(object sender, System.EventArgs ea)
        {
            // ensure correct EventArgs
            var args = ea as UpdateFinishedEventArgs;
            if (args != null)
            {
                if (args.Success)
                {
                    AppUtils.Log("HandleFinishedUpdate : succes");
                    
                } 
            }

            // Sets the timer enabled whether or not the update succeeded or the arguments had the
            // expected type.
            updateTimer.Enabled = true;
        }
    }
}
