/*
 * Touch listener that asks the parent not to intercept touches until the finger lifts. It returns
 * false so the view still handles each event itself.
 */
using System;
using Android.Views;

namespace DRABEZA.Mobile.UI.Impl.Android.Courses
{
	public class DroidTouchListener : Java.Lang.Object, View.IOnTouchListener
	{
		public bool OnTouch(View v, MotionEvent e)
		{
			v.Parent?.RequestDisallowInterceptTouchEvent(true);
			if (e.ActionMasked == MotionEventActions.Up)
			{
				v.Parent?.RequestDisallowInterceptTouchEvent(false);
			}

			return false;
		}
	}
}
