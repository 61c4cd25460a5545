// Shadow accessor for Firebase Cloud Messaging: delivers messages and tokens to the app's service with the MESSAGING_EVENT filter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Firebase.Messaging;

namespace Shadows
{
	public static class ShadowFirebase
	{
		const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

		/// <summary>Delivers a message with a notification payload (title may be null); returns the service that handled it.</summary>
		public static FirebaseMessagingService Push(string title, string body) =>
			Deliver(new RemoteMessage { From = "host", notification = new RemoteMessage.Notification { Title = title, Body = body } });

		/// <summary>Delivers a data message (no notification payload); returns the service that handled it.</summary>
		public static FirebaseMessagingService PushData(IDictionary<string, string> data) =>
			Deliver(new RemoteMessage { From = "host", Data = data });

		/// <summary>Gives the service a new registration token (OnNewToken).</summary>
		public static FirebaseMessagingService NewToken(string token)
		{
			var service = StartService();
			service.OnNewToken(token);
			return service;
		}

		/// <summary>On the app's first start (no token stored in the data root yet) stores a new token and hands it to OnNewToken; else does nothing.</summary>
		public static void FirstStart()
		{
			var file = Path.Combine(ShadowApplication.DataRoot, "fcm_token");
			if (File.Exists(file))
				return;
			var token = "token-" + Guid.NewGuid().ToString("N");
			File.WriteAllText(file, token);
			NewToken(token);
		}

		static FirebaseMessagingService Deliver(RemoteMessage message)
		{
			var service = StartService();
			service.OnMessageReceived(message);
			return service;
		}

		/// <summary>A new instance of the app's service that declares the MESSAGING_EVENT intent filter, after OnCreate.</summary>
		static FirebaseMessagingService StartService() =>
			(FirebaseMessagingService)ShadowApplication.StartService(ShadowApplication.Components<ServiceAttribute>()
				.Single(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(MessagingEvent))));
	}
}
