// Stand-in for android.widget.LinearLayout and its LayoutParams.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}

		public virtual Orientation Orientation { get; set; }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			/// <summary>
			/// Unset, this reads 0; Android's LayoutParams default gravity is -1.
			/// </summary>
			public GravityFlags Gravity { get; set; }

			public float Weight { get; set; }
		}
	}
}
