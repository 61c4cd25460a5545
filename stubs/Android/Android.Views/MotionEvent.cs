// Stand-in for android.view.MotionEvent: the action of a touch.
namespace Android.Views
{
	public sealed class MotionEvent : Java.Lang.Object
	{
		internal MotionEvent()
		{
		}

		public MotionEventActions Action { get; internal set; }

		public MotionEventActions ActionMasked { get; internal set; }
	}
}
