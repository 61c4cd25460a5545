// Stand-in for android.app.Activity, Application and Service: the app components the host creates.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		public Activity()
		{
		}

		protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public partial class Application : ContextWrapper
	{
		public Application() : base(null)
		{
		}

		protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public abstract partial class Service : ContextWrapper
	{
		protected Service() : base(null)
		{
		}

		protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
