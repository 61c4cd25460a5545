/*
 * Android entry point for a Xamarin.Forms app with Airship push, Firebase messaging, Flurry
 * analytics and crash logging. The Application class registers the injection modules and starts
 * Flurry before any activity or service runs. MainActivity then initializes essential services and
 * maps, wires Airship tag add, remove and check delegates into the notifications log provider, and
 * loads the Forms app; it also queues location callbacks and drains them when a permission result
 * grants both location permissions. MyFireBaseMessagingService turns incoming messages into local
 * notifications that reopen MainActivity with a flag, which OnCreate reads to call the
 * notification response hook. DRABEZAAutopilot waits for the context grabber that MainActivity
 * registers before installing DRABEZANotificationProvider and enabling push.
 */
using System;
using System.Xml.Serialization;
using UrbanAirship;
using UrbanAirship.Push.Notifications;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Firebase.Messaging;
using Java.Lang;
using mobile.Standard;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps.Android;
using Xamarin.Forms.Platform.Android;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Inject.Android.Essential;
using DRABEZA.Mobile.Inject.Shared.Essential;
using DRABEZA.Mobile.Services.Notifications;
using System.IO;
using Android.Util;
using DRABEZA.Mobile.Services.Common;
using Java.Util;
using Java.Interop;
using AndroidX.AppCompat.App;
using DRABEZA.Mobile.Services.Location;
using DRABEZA.Mobile.UI.Impl.Android.PopupMenus;
using Android.Gms.Tasks;
using DRABEZA.Mobile.Services.FlurryLogger;
using DRABEZA.Mobile.Services.BrowserView;
using DRABEZA.Mobile.Services.SparseLog;
using System.Net.Http;
using DRABEZA.Mobile.Inject.Api;
using Exception = System.Exception;
using Math = System.Math;
using Task = System.Threading.Tasks.Task;
using Resource = mobile.Droid.Resource;

namespace mobile.Android
{
    /// <summary>
    /// <para>
    /// The starting point for defining the App in Android format
    /// </para>
    /// 
    /// <para>Android Attribute options: </para>
    /// <para>
    ///    RoundIcon: https://developer.android.com/guide/practices/ui_guidelines/icon_design_adaptive
    ///    Tutorial: https://www.youtube.com/watch?v=hUiIk-B9x-g
    /// </para>
    /// </summary>
    [Activity(
        ResizeableActivity = false, 
        Label = "TelbeRio", 
        Icon = "@drawable/wustlmobile", 
        RoundIcon = "@drawable/wustlmobile_round", 
        Theme = "@style/MainTheme", 
        MainLauncher = true,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenLayout | ConfigChanges.ScreenSize)]
    // https://docs.developer.amazon.com/mobile-ads/docs/app-resizing
    [MetaData("com.sec.android.support.multiwindow", Value = "false")]
    [MetaData("com.samsung.android.sdk.multiwindow.multiinstance.enable", Value = "false")]
    [MetaData("com.samsung.android.sdk.multiwindow.penwindow.enable", Value = "false")]
    public class MainActivity : FormsAppCompatActivity, ILocationQueue
    {
        internal static readonly string CHANNEL_ID = "drabeza_mobile";
        internal static readonly int NOTIFICATION_ID = 100;
        internal static readonly int OPENEDBYNOTIFICATION = 101;

        /// <summary>
        /// Callbacks posted through PostLocationAction wait here until a permission result grants
        /// both location permissions. The list itself is the lock object for every add and every
        /// drain.
        /// </summary>
        private List<Action<bool>> locationQueue = new List<Action<bool>>();

        /// <summary>
        /// Created lazily by IsPlayServicesAvailable, which writes a status message into it.
        /// </summary>
        global::Android.Widget.TextView msgText;

        #region IsPlayServiceAvailable
        /// <summary>
        /// Cached Forms application that ApplicationXamarin builds on its first read, so later
        /// reads reuse the same App instance.
        /// </summary>
        Xamarin.Forms.Application _applicationRef;

        /// <summary>
        /// Returns true only when Google Play Services reports success. A user-resolvable error
        /// stores the error text and leaves the activity running. Any other error also calls
        /// Finish, closing this activity. Both failure paths return false.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            msgText ??= new global::Android.Widget.TextView(this);
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if(resultCode != ConnectionResult.Success)
            {
                if(GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                {
                    msgText.Text = "Google Play Services are Unavailable: " + GoogleApiAvailability.Instance.GetErrorString(resultCode);
                }
                else
                {
                    msgText.Text = "Google Play Services are Unavailable: This device is not supported";
                    Finish();
                }
                return false;
            }
            else
            {
                msgText.Text = "Google Play Services is available.";
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Runs for every permission result whatever the requestCode, and decides only from whether
        /// coarse and fine location are both granted. Example: permissions [FINE, COARSE] with
        /// results [Granted, Denied] leaves COARSE rejected, so nothing is drained and the queued
        /// callbacks keep waiting.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            var permissionsStaticOrder = new string[]
            {
                // Fine location can permit coarse location
                // From: https://developer.android.com/training/location/permissions
                "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION"
            };

            // Each requested name is paired with its own result, whatever order they were
            // requested in.
            var requestedPermissions = permissions.Zip(grantResults, (permission, result) => (permission, result));

            // An expected permission counts as rejected unless it was requested and granted, so
            // other permissions in the same request do not matter, and an empty (interrupted)
            // request rejects both.
            IEnumerable<string> rejectedPermissions = permissionsStaticOrder
                .Where(expectedPermission => !requestedPermissions.Contains((expectedPermission, Permission.Granted)));

            bool anyRejectedPermissions = rejectedPermissions.Any();

            // Queued callbacks run only when both expected permissions are granted. On rejection
            // they stay queued and are never called with false here.
            if(!anyRejectedPermissions)
            {

                // The drain runs on a pool thread, so each queued callback is invoked with true
                // off the UI thread. The copy is taken and the queue cleared under the lock, and
                // the callbacks run after the lock is released. A callback that posts a new action
                // therefore adds it to the emptied queue for the next grant, not to the copy being
                // iterated.
                Task copyTask = Task.Run(async () =>
                {
                    await Task.Yield();
                    List<Action<bool>> copyList = null;
                    lock (locationQueue)
                    {
                        copyList = locationQueue.ToList();
                        locationQueue.Clear();
                    }

                    copyList.ForEach(action => action.Invoke(true));
                });
                // An exception from one callback stops the remaining callbacks in the copy, which
                // have already been removed from the queue. This continuation logs each flattened
                // inner exception.
                copyTask.ContinueWith((Task copyListTask) =>
                {
                    if(copyListTask.IsFaulted)
                    {
                        copyListTask.Exception.Flatten().InnerExceptions.ToList().ForEach(LogException);
                    }
                });
            }
            // Forwarded to the base class in every case, whether or not callbacks were drained.
            base.OnRequestPermissionsResult(requestCode
                                        , permissions
                                        , grantResults);
                
        }

        /// <summary>
        /// Resolves the native bridge's log generator at each call; used as the fault logger for
        /// the drain task.
        /// </summary>
        private static void LogException(Exception exception)
        {
            Inject.Services.Service<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog().log(exception);
        }

        /// <summary>
        /// Reads the container from ServicesLink on every access instead of caching it.
        /// </summary>
        private static Inject Services
        {
            get
            {
                return DRABEZA.Mobile.Inject.ServicesLink.Services;
            }
        }

        /// <summary>
        /// Writes the bundle and intent to the console through TestBundle_ on a new Java thread and
        /// ignores the outcome.
        /// </summary>
        private void TestBundle(Bundle bundle, Intent intent)
        {
            Thread bundleTest = new Thread(() =>
            {
                TestBundle_(bundle, intent).ContinueWith((Task task) => { return;  });
            });
            bundleTest.Start();
        }

        private async Task TestBundle_(Bundle bundle, Intent intent)
        {
            await Task.Yield();
            Console.Write(bundle);
            Console.Write(intent);
        }

        /// <summary>
        /// Order matters. Layout resources and the crash handler are set first. Essential injection
        /// and context registration come next, before Airship takeoff. Map and Forms initialization
        /// happen before base.OnCreate and LoadApplication.
        /// </summary>
        protected override void OnCreate(Bundle bundle) 
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            // Wraps the previous default handler so the crash file is written and the earlier
            // handler still runs. Installing it first covers failures in the rest of OnCreate.
            Thread.DefaultUncaughtExceptionHandler = new DialogCrash(this, Thread.DefaultUncaughtExceptionHandler);

            SharedEssentialInject.Init();
            AndroidEssential.Init();

            // Registers this activity so services that need an Android context can get it through
            // the grabber.
            Inject.Services.Service<IContextGrabber>().SetContext(this);
            // True only when the activity was launched from a notification built by
            // MyFireBaseMessagingService, which sets this extra. A normal launch gets the default,
            // false.
            bool isOpenedByNotification = Intent.GetBooleanExtra("edu.drabeza.mobile.NOTIFICATION_OPEN", false);

            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            // Airship takes off here with the application context.
            // DRABEZAAutopilot.OnAirshipReady later polls until the context grabber set above is
            // available.
            Autopilot.AutomaticTakeOff(ApplicationContext);

            // These delegates let shared code add, remove and test Airship channel tags without
            // referring to Airship. Each handler reads UAirship.Shared() when it is invoked, which
            // happens after the takeoff above.
            Inject.Services.Service<INotificationsLogProvider>().OptInChannel += OptInChannel;
            Inject.Services.Service<INotificationsLogProvider>().OptOutChannel += OptOutChannel;
            Inject.Services.Service<INotificationsLogProvider>().HasOptInChannel += HasOptInChannel;

            // Hands this activity to the container as its initialization object.
            Services.AssignInitializationObject(this);
            


            PlatformConfig platformConfig = new PlatformConfig();

            // Both map libraries and the HTML label renderer are initialized before Forms.Init and
            // LoadApplication, so their renderers exist when the first page is built.
            Xamarin.FormsGoogleMaps.Init(this, bundle);
            Xamarin.FormsMaps.Init(this, bundle);

            LabelHtml.Forms.Plugin.Droid.HtmlLabelRenderer.Initialize();
            Xamarin.Forms.Forms.Init(this, bundle);

            // Initialized here with this activity; OnResume rechecks availability each time the
            // activity returns.
            Services.Get<IBrowserAvailibilityCheckFactory>().Initialize(this);

            base.OnCreate(bundle);
            // ApplicationXamarin creates App(false) once for this activity instance and reuses it
            // afterwards.
            LoadApplication(ApplicationXamarin);

            // The hook is posted back to the main thread after LoadApplication, so it runs once
            // the Forms app is loaded. The pool-thread hop only defers it.
            if(isOpenedByNotification)
            {
                Task.Run(async () =>
                {
                    await Task.Yield();
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        Inject.Services.Service<INotificationResponseHook>().DidRespondToNotification();
                    });
                });
            }
        }

        /// <summary>
        /// Removes the tag from this device's Airship channel; Apply commits the edit.
        /// </summary>
        private void OptOutChannel(string optInChannel)
        {
            UAirship.Shared().Channel.EditTags().RemoveTag(optInChannel).Apply();
        }

        /// <summary>
        /// Reports false instead of throwing when Airship, its channel or its tag set is not
        /// available yet.
        /// </summary>
        private bool HasOptInChannel(string optInChannel)
        {
            return UAirship.Shared()?.Channel?.Tags?.Contains(optInChannel) ?? false;
        }

        /// <summary>
        /// Adds the tag to this device's Airship channel; Apply commits the edit.
        /// </summary>
        private void OptInChannel(string optInChannel)
        {
            UAirship.Shared().Channel.EditTags().AddTag(optInChannel).Apply();
        }

        protected override void OnResume()
        {
            base.OnResume();
            Services.Get<IBrowserAvailibilityCheckFactory>().AvailibilityCheck.CheckIfAvailiable();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        private Xamarin.Forms.Application CreateApplicationRef()
         => new App(false);
        private Xamarin.Forms.Application ApplicationXamarin
        {
            get
            {
                if (_applicationRef == null)
                {
                    _applicationRef = CreateApplicationRef();
                }

                return _applicationRef;
            }
        }

        /// <summary>
        /// Starts a Flurry session on each OnStart; OnStop ends it, so sessions follow the
        /// activity's visible lifetime.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            Services.Get<IFlurryLog>().Start(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            Services.Get<IFlurryLog>().End(this);
            // Runs on every stop, including when the app goes to the background, not only at exit.
            Services.OnClose();
        }

        /// <summary>
        /// The null-conditional drops the event when no IFlurryLog is registered.
        /// </summary>
        public void FlurryEvent(string flurryEvent)
        {
            Services.Get<IFlurryLog>()?.FlurryEvent(flurryEvent);
        }

        /// <summary>
        /// Actions are not run here even if permission was granted earlier. They wait for the next
        /// permission result that grants both location permissions.
        /// </summary>
        public void PostLocationAction(Action<bool> locationAction)
        {
            // Adds under the lock that OnRequestPermissionsResult holds while draining, as callers
            // may post from another thread during a drain.
            lock (locationQueue)
                locationQueue.Add(locationAction);
        }

        /// <summary>
        /// Installed as the default uncaught exception handler. It keeps the previous handler so it
        /// can pass the crash on after writing the trace.
        /// </summary>
        private class DialogCrash : Java.Lang.Object, Thread.IUncaughtExceptionHandler
        {
            global::Android.Content.Context meContext;
            Thread.IUncaughtExceptionHandler originalHandler;
            public DialogCrash(global::Android.Content.Context context, Thread.IUncaughtExceptionHandler originalHandler)
            {
                this.meContext = context;
                this.originalHandler = originalHandler;
            }
            /// <summary>
            /// Builds a digits-only stamp from local time. The year is padded to
            /// floor(log10(int.MaxValue)) = 9 digits; month, day, hour, minute and second are
            /// padded to 2 digits, and milliseconds to 3. The parts are joined with no separators,
            /// giving 9+10+3 = 22 characters.
            /// </summary>
            private string NowTimestamp
            {
                get
                {
                    DateTime now = DateTime.Now;
                    return 
                        new int[]
                        {
                            (int)Math.Floor(Math.Log10(int.MaxValue)),
                            2,
                            2,
                            2,
                            2,
                            2,
                            3
                        }.Zip(
                        new int[] { now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond },
                        (count, dateElement) => (dateElement, count)
                        ).Aggregate("",
                        (prev, current) =>
                        {
                            // Left-pads with zeros to the width paired with this field, e.g. month
                            // 3 becomes "03" and millisecond 7 becomes "007". Longer values are
                            // kept as they are.
                            string currentAsString = current.dateElement.ToString();
                            while(currentAsString.Length < current.count) currentAsString = "0" + currentAsString;
                            return prev + currentAsString;
                        }, final_ => final_);
                    
                }
            }


            /// <summary>
            /// The trace goes to logcat first, then into a UTF-8 buffer, then to the app's external
            /// files directory. Only after that is the original handler called, which normally ends
            /// the process; it is called even when the file cannot be written.
            /// </summary>
            public void UncaughtException(Thread t, Throwable e)
            {
                e.PrintStackTrace();
                // The Java PrintStream wraps a .NET MemoryStream with autoflush. The trace is
                // collected in memory as UTF-8 bytes and then decoded back into a string for the
                // file.
                MemoryStream outStream = new MemoryStream();
                Java.IO.PrintStream printStream = new Java.IO.PrintStream(outStream, true, "utf-8");

                e.PrintStackTrace(printStream);
                printStream.Flush();

                string outStreamString = System.Text.Encoding.UTF8.GetString(outStream.ToArray());


                Java.Util.Calendar.Builder builder = new Java.Util.Calendar.Builder();
                builder.SetInstant(new Java.Util.Date());

                Calendar calendar = builder.Build();

                try
                {
                    // Writes one file per crash in the app-specific external files directory. The
                    // stamp makes names distinct to the millisecond, and Append mode adds to a
                    // file that already has the same name.
                    string filePath = new Java.IO.File(meContext.GetExternalFilesDir(null), $"edu.drabeza.mobile.crash.{NowTimestamp}.log").AbsolutePath;
                    using var s = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                    var sw = new StreamWriter(s);
                    sw.WriteLine(outStreamString);
                    sw.Flush();
                    sw.Close();
                }
                finally
                {
                    // Runs even when the file write throws; that exception continues to propagate
                    // after this call.
                    originalHandler.UncaughtException(t, e);
                }
            }
        }

        /// <summary>
        /// Exits the process with status 1 when the dialog it is attached to is dismissed.
        /// </summary>
        private class CrashDialogDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            public void OnDismiss(IDialogInterface dialog)
            {
                JavaSystem.Exit(1);
            }
        }
    }

    /// <summary>
    /// Process-level application object. Its OnCreate runs before any activity or service, so all
    /// injection modules are registered here.
    /// </summary>
    [Application(Icon = "@drawable/wustlmobile", UsesCleartextTraffic = true, RoundIcon = "@drawable/wustlmobile_round", Label = "TelbeRio Mobile")]
    // https://stackoverflow.com/questions/34247331/no-api-key-has-been-specified-google-maps-android-api-v2
    [MetaData("com.google.android.maps.v2.API_KEY",
              Value = "YOUR_GOOGLE_MAPS_API_KEY"
          )]
    public class Application : global::Android.App.Application
    {
        static Application()
        {
            var viewTypes = new Type[] { typeof(AndroidIconMenuButton) };
        }

        /// <summary>
        /// JNI constructor used when Android creates the application object from the Java side.
        /// </summary>
        public Application(IntPtr jRef, JniHandleOwnership transfer) : base(jRef, transfer)
        {
        }

        public override void OnCreate()
        {
            System.Console.WriteLine("Booting TelbeRio Mobile...");

            global::Android.Util.Log.Info("Wags", "App wags tail");

            // Registers the web, shared, async web, cached web, UI and Android modules before
            // base.OnCreate, so they are ready for MainActivity and the messaging service.
            DRABEZA.Mobile.Inject.Web.Shared.Android.Inject.Init();
            DRABEZA.Mobile.Inject.Shared.SharedInject.Init();
            DRABEZA.Mobile.Inject.Web.Async.Shared.Inject.Init();
            DRABEZA.Mobile.Inject.Web.Cached.Shared.Inject.Init();
            DRABEZA.Mobile.Inject.UI.Android.UIInject.Inject();
            DRABEZA.Mobile.Inject.Android.AndroidInject.Init();

            // The current thread and its handler are captured so a failed analytics start can be
            // reported through that handler.
            Thread currentThread = Thread.CurrentThread();
            Thread.IUncaughtExceptionHandler handle = currentThread.UncaughtExceptionHandler;

            // Wait blocks startup until Flurry initialization finishes. A faulted task is turned
            // into a Throwable and passed to the captured handler instead of being thrown from
            // here.
            this.InjectService<IFlurryLog>().Initialize(this).ContinueWith(task =>
            {
                if (task.IsFaulted)
                {
                    Throwable exception = Throwable.FromException(task.Exception);
                    handle.UncaughtException(currentThread, exception);
                }
                else if(task.IsCompleted)
                {
                    var status = task.Status;
                }
            }).Wait();

            base.OnCreate();
        }
    }

    /// <summary>
    /// Registered under a fixed Java name and exported for Firebase messaging events. A push can
    /// start this service without MainActivity, so it initializes essential services itself.
    /// </summary>
    [Register("edu.drabeza.gateway.MyFireBaseMessagingService")]
    [Service(Exported = true), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFireBaseMessagingService : FirebaseMessagingService
    {
        const string TAG = "MyFirebaseMsgService";

        private void createNotificationChannel()
        {
            // A channel is created on API 26 and above, where every notification needs one.
            // Recreating one with the same id has no effect, so calling this for every alert is
            // harmless.
            if(Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.O)
            {
                    string name = "TelbeRio Notifications";
                    string description = "TelbeRio Notifications";
                    NotificationImportance importance = NotificationImportance.High;
                    // This id must match the one passed to the builder and to SetChannelId in
                    // OnAlertNotificationReceived.
                    NotificationChannel channel = new NotificationChannel("telberio_notifications", new Java.Lang.String(name), importance);
                    channel.Description = description;
                    // Register the channel with the system; you can't change the importance
                    // or other notification behaviors after this
                    NotificationManager notificationManager = GetSystemService(Java.Lang.Class.FromType(typeof(NotificationManager))) as NotificationManager;
                    notificationManager.CreateNotificationChannel(channel);
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();

            global::Android.Util.Log.Debug(TAG, "Creator");
            //Inject Services
            SharedEssentialInject.Init();
            AndroidEssential.Init();
        }


        static MyFireBaseMessagingService()
        {
            global::Android.Util.Log.Debug(TAG, "Static Constructor");
        }

        public MyFireBaseMessagingService()
        {
            global::Android.Util.Log.Debug(TAG, "Constructor");
        }

        // The refreshed token is only logged here and then passed to the base implementation.
        public override void OnNewToken(string p0)
        {
            global::Android.Util.Log.Debug(TAG, "Refreshed Token: " + p0);

            base.OnNewToken(p0);
        }

        // A failure to create the channel is written to the console and does not stop the
        // notification. The alert is queued for the notifications log before the notification is
        // built. It is posted with fixed id 1, so each new alert replaces one still on screen.
        void OnAlertNotificationReceived(string alertOrNotification, string title, string tag, string tagGroup)
        {
            
            try
            {
                createNotificationChannel();
            }
            catch(Exception ee)
            {
                Console.Write(ee);
            }

            PostMessageToLog(alertOrNotification, title, tag, tagGroup);


            NotificationCompat.Builder builder = null;
            // From API 28 the builder gets the created channel id; below that it gets "main". On
            // API 26 and 27, SetChannelId below switches it to the created channel.
            if(Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.P)
            {
                builder = new NotificationCompat.Builder(this, "telberio_notifications");
            }
            else
            {
                builder = new NotificationCompat.Builder(this, "main");
            }


            // Tapping starts MainActivity in a fresh task, carrying the extra that
            // MainActivity.OnCreate reads to call the notification response hook.
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            intent.PutExtra("edu.drabeza.mobile.NOTIFICATION_OPEN", true);
            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            // A missing tag falls back to a fixed category string.
            builder.SetSmallIcon(Resource.Drawable.ic_notification)
                .SetContentTitle(title)
                .SetContentText(alertOrNotification)
                .SetCategory(tag ?? "DRABEZA Mobile")
                .SetContentIntent(pendingIntent);

            if (Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.O)
            {
               builder.SetChannelId("telberio_notifications");
            }

            var notificationManager = NotificationManager.FromContext(this);

            notificationManager.Notify(1, builder.Build());
        }


        // Throws and catches an exception only to send a log entry with a real stack trace through
        // ILog. OnMessageReceived calls it for every message.
        void ST()
        {
            try
            {
                throw new Exception("Stacktrace Test");
            }
            catch(Exception ex)
            {

                 var log = Inject.Services.Service<ILog>();
                log.Log(ex);
            }
        }

        // Handles two payload shapes: a Firebase notification with a body, or Airship data
        // carrying an alert key when there is no notification block. When a notification block
        // exists, the data is not checked. A notification without a body, or data without the
        // alert key, shows nothing. Tag and group come only from the data shape.
        public override void OnMessageReceived(RemoteMessage p0)
        {
            //Inject Services
            SharedEssentialInject.Init();
            AndroidEssential.Init();


            (Inject.Services.Service<ISparseLogProvider>() as IContextInitializer).addInitializationObject(this);
            ST();
            global::Android.Util.Log.Debug(TAG, "From: " + p0.From);

            
            // Check if message contains a notification payload
            if (p0.GetNotification() != null)
            {
                var notification = p0.GetNotification();
                var body = notification.Body;
                if(body is string bodyDef)
                {
                    var title = "DRABEZA Mobile";
                    if(notification.Title is string titleDef)
                        title = titleDef;
                    global::Android.Util.Log.Debug(TAG, "Notification Message Title: " + title);
                    global::Android.Util.Log.Debug(TAG, "Notification Message Body: " + bodyDef);

                    OnAlertNotificationReceived(bodyDef, title, null, null);
                }
            }
            else
            {
                var data = p0.Data;

                if (data != null)
                {
                    // does it have a notification alert?
                    if(data.ContainsKey("com.urbanairship.push.ALERT"))
                    {
                        // The indexer is read after ContainsKey. The is-string pattern also
                        // rejects a null value, so no notification is shown for it.
                        string alertBody = data["com.urbanairship.push.ALERT"];
                        if (alertBody is string alertBodyDef)
                        {
                            var title = "DRABEZA Mobile";
                            string tag = null;
                            string tagGroup = null;
                            // The optional title, tag and tag-group keys replace the defaults only
                            // when they are present with a non-null value.
                            if (data.ContainsKey("com.urbanairship.title"))
                            {
                                var notificationTitle = data["com.urbanairship.title"];
                                if (notificationTitle is string notificationTitleDef)
                                {
                                    title = notificationTitleDef;
                                }
                            }

                            if (data.ContainsKey("drabeza_msg_tag"))
                            {
                                var messageTag = data["drabeza_msg_tag"];
                                if (messageTag is string messageTagDef)
                                {
                                    tag = messageTagDef;
                                }
                            }

                            if (data.ContainsKey("drabeza_msg_tag_group"))
                            {
                                var messageTag = data["drabeza_msg_tag_group"];
                                if (messageTag is string messageTagDef)
                                {
                                    tagGroup = messageTagDef;
                                }
                            }


                            global::Android.Util.Log.Debug(TAG, "Notification Message Alert (" + title + "): " + alertBodyDef);
                            OnAlertNotificationReceived(alertBodyDef, title, tag, tagGroup);
                        }
                    }
                }
            }
        }

        // Fire-and-forget, so writing the log does not delay the notification. Faults are logged
        // through ILog in a continuation instead of being thrown to the caller.
        void PostMessageToLog(string alertOrNotification, string title, string tag, string tagGroup)
        {
            Task.Run(async () =>
            {
                await Task.Yield();
                await PostMessageToLogAsync(alertOrNotification, title, tag, tagGroup).ConfigureAwait(false);
            }).ContinueWith((Task task) =>
            {
                if (task.IsFaulted)
                {
                    var log = Inject.Services.Service<ILog>();
                    log.Log(task.Exception);
                }
            });
        }

        // Writes a console line, then stores the alert with its title, text, tag and group in the
        // notifications log provider. Tag and group may be null.
        async Task PostMessageToLogAsync(string alertOrNotification, string title, string tag, string tagGroup)
        {
            Console.WriteLine($"UA!!! Wrote Notification: {{Title:{title},Text:{alertOrNotification},Tag:{(tag ?? "none")},Group:{(tagGroup ?? "none")}");
            await Inject.Services.Service<INotificationsLogProvider>().AddNotificationAsync(title, alertOrNotification, tag, tagGroup).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Success listener with an empty body; any result is ignored.
    /// </summary>
    class OnSuccessListener : Java.Lang.Object, IOnSuccessListener
    {
        public void OnSuccess(Java.Lang.Object result)
        {
        }
    }

    /// <summary>
    /// Airship autopilot subclass that supplies config options and performs setup once Airship is
    /// ready.
    /// </summary>
    [Register("edu.drabeza.mobile.DRABEZAAutopilot")]
    public class DRABEZAAutopilot : Autopilot
    {
        public DRABEZAAutopilot()
            : base()
        {

        }

        /// <summary>
        /// OnAirshipReady - Override this method to customize Airship behavior such as disabling user notifications
        /// </summary>
        public override void OnAirshipReady(UAirship p0)
        {
            try
            {
                // Enable user notifications
                p0.PushManager.UserNotificationsEnabled = true;

                // OnAirshipReady can run before MainActivity has registered the context grabber.
                // The task polls every 100 ms until the service resolves, then installs the custom
                // provider and enables push. A failure in the task is logged.
                Task.Run(async () =>
                {
                    await Task.Yield();
                    IContextGrabber grabber = Inject.Services.Service<IContextGrabber>();
                    while (grabber == null) {
                        await Task.Delay(100).ConfigureAwait(false);
                        grabber = Inject.Services.Service<IContextGrabber>();
                    }

                    // The awaited context only signals that the grabber is ready. The provider
                    // below is built from the global application context instead.
                    Context context = await grabber.GetContextAsync<Context>();

                    // Custom Notification factory
                    p0.PushManager.NotificationProvider = new DRABEZANotificationProvider(global::Android.App.Application.Context, p0.AirshipConfigOptions);
                    p0.PushManager.PushEnabled = true;
                }).ContinueWith(task => LogException(task.Exception), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch(Exception ex)
            {
                // If logging the setup exception itself fails, both exceptions go to the delayed,
                // retrying LogException on a pool thread.
                try
                {
                    Inject.Services.Service<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog().Log(ex);
                }
                catch(Exception otherEx)
                {
                    Task.Run( async () => 
                    {
                        await LogException(ex).ConfigureAwait(false);
                        await LogException(otherEx).ConfigureAwait(false);
                    });
                }
            }
        }

        /// <summary>
        /// Waits 100 ms before each attempt. If logging fails, it first logs the new exception and
        /// then the original, each through this same method, so it keeps retrying for as long as
        /// logging fails.
        /// </summary>
        private static async Task LogException(Exception ex)
        {
            try
            {
                await Task.Yield();
                await Task.Delay(100).ConfigureAwait(false);
                Inject.Services.Service<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog().Log(ex);
            }
            catch(Exception ex2)
            {
                await LogException(ex2).ConfigureAwait(false);
                await LogException(ex).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Builds the config from the release properties file, read through the given context.
        /// </summary>
        public override AirshipConfigOptions CreateAirshipConfigOptions(Context p0)
        {
            var builder = new AirshipConfigOptions.Builder();
            builder.ApplyProperties(p0, "airshipconfig.release.properties");
            return builder.Build();


        }


        /// <summary>
        /// Logs its argument value as JSON and returns an empty result. Accepting arguments is left
        /// to the base rule.
        /// </summary>
        class CustomAction : UrbanAirship.Actions.Action
        {
            public override UrbanAirship.Actions.ActionResult Perform(UrbanAirship.Actions.ActionArguments p0)
            {
                UrbanAirship.Logger.Info(string.Format("Message Received:\n{0}", p0.Value.ToJsonValue()));

                return UrbanAirship.Actions.ActionResult.NewEmptyResult();
            }

            public override bool AcceptsArguments(UrbanAirship.Actions.ActionArguments p0)
            {
                return base.AcceptsArguments(p0);
            }
        }

    }

    /// <summary>
    /// Airship notification provider that sets the small icon and accent color on each builder
    /// before Airship's own extension runs.
    /// </summary>
    public class DRABEZANotificationProvider : AirshipNotificationProvider
    {
        public DRABEZANotificationProvider(global::Android.Content.Context p0, AirshipConfigOptions p1)
            : base(p0, p1)
        {

        }



        /// <summary>
        /// JNI constructor used when the object is created from the Java side.
        /// </summary>
        protected DRABEZANotificationProvider(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {


        }

        /// <summary>
        /// The icon and color are set first, then the base provider extends the same builder and
        /// returns it.
        /// </summary>
        protected override NotificationCompat.Builder OnExtendBuilder(global::Android.Content.Context context, NotificationCompat.Builder builder, NotificationArguments arguments) 
        {
            builder.SetSmallIcon(Resource.Drawable.ic_notification_airship)
                .SetColor(ColorSet(context));

            return base.OnExtendBuilder(context, builder, arguments);
        }

        private int ColorSet(Context context)
        {
            return ColorSetNew(context);
        }

        /// <summary>
        /// Create a color from a resource
        /// </summary>
        private int ColorSetNew(Context context)
        {
            // From API 23, uses the theme-aware GetColor overload; earlier versions go to
            // ColorSetOld.
            if(Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.M)
            {
                return context.Resources.GetColor(global::Android.Resource.Color.White, context.Theme);
            }
            else
            {
               return ColorSetOld(context);
            }
        }

        /// <summary>
        /// Create a color from a resource
        /// </summary>
        private int ColorSetOld(Context context)
        {
            // Reached from ColorSetNew only below API 23, where the single-argument GetColor is
            // used. The other branch returns 0.
            if (Build.VERSION.SdkInt < global::Android.OS.BuildVersionCodes.M)
            {
                return context.Resources.GetColor(global::Android.Resource.Color.White);
            }
            else
            {
                return 0;
            }
        }
    }
}
