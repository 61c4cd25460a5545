// Stand-in for android.view.ContextThemeWrapper.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public partial class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper() : base(null)
		{
		}

		protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}
}
