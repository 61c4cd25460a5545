// Stand-in for android.view.MotionEvent: the action of a touch (its time and place are not kept).
namespace Android.Views
{
	public sealed class MotionEvent : Java.Lang.Object
	{
		MotionEvent()
		{
		}

		public MotionEventActions Action { get; private set; }

		public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;

		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
		{
			return new MotionEvent { Action = action };
		}
	}
}
