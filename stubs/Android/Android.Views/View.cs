// Stand-in for android.view.View and ViewGroup: a view tree with its context and parent.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public partial class View : Java.Lang.Object
	{
		public View(Context context)
		{
			Context = context;
		}

		/// <summary>
		/// Built from a handle, this view's Context stays null, unlike Android, which gets the Java
		/// view's context.
		/// </summary>
		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Context Context { get; private set; }
	}

	public abstract partial class ViewGroup : View
	{
		protected readonly List<View> children = new List<View>();

		protected ViewGroup(Context context) : base(context)
		{
		}

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
