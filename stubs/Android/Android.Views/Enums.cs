// Stand-in for the android.view enums the app uses (values as Android defines them).
using System;

namespace Android.Views
{
	[Flags]
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Mask = 255,
	}

	[Flags]
	public enum GravityFlags
	{
		Start = 8388611,
		End = 8388613,
	}

	public enum OverScrollMode
	{
		Always = 0,
	}

	public enum ScrollbarStyles
	{
		InsideInset = 16777216,
	}

	[Flags]
	public enum WindowManagerFlags
	{
		DrawsSystemBarBackgrounds = int.MinValue,
	}
}
