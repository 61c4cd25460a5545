/*
 * Each conversion reads the current density afresh, dividing for px to dp and multiplying for dp
 * to px. X and Y use the same single density value.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Common {
	/// <summary>
	/// Converts between dp and px using the display's logical density, as Android lays out, with
	/// 160 dpi as the baseline.
	/// </summary>
	public class DensityIndependenttPixelToRawPixelsCalculator : IDensityIndependenttPixelToRawPixelsCalculator {
		public DensityIndependenttPixelToRawPixelsCalculator() { }

		private double DensityX { get { return global::Android.App.Application.Context.Resources.DisplayMetrics.Density; } }
		private double DensityY { get { return global::Android.App.Application.Context.Resources.DisplayMetrics.Density; } }

		public double DPInX(int fromPx) { return fromPx / DensityX; }
		public double DPInY(int fromPx) { return fromPx / DensityY; }
		/// <summary>
		/// The cast truncates toward zero: at density 2.625, 10 dp gives 26.25 and so 26 px, and 26
		/// px converts back to about 9.905 dp, so a round trip loses the fraction.
		/// </summary>
		public int PXInX(double fromDp) { return (int)(fromDp * DensityX); }
		public int PXInY(double fromDp) { return (int)(fromDp * DensityY); }
	}
}
