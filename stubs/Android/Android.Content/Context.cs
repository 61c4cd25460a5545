// Stand-in for android.content.Context and ContextWrapper.
using System;
using Android.Runtime;

namespace Android.Content
{
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context()
		{
		}

		protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public partial class ContextWrapper : Context
	{
		public ContextWrapper(Context @base)
		{
			BaseContext = @base;
		}

		protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual Context BaseContext { get; private set; }

		/// <summary>The host sets the context an app component wraps (Android's attachBaseContext).</summary>
		protected internal void AttachBaseContext(Context @base)
		{
			BaseContext = @base;
		}
	}
}
