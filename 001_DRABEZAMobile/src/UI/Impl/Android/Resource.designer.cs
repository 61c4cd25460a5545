#pragma warning disable 1591

namespace DRABEZA.Mobile.UI.Impl.Android
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.93")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public partial class Drawable
		{
			// aapt resource value: 0x7f0701d9
			public const int icon = 2131165657;
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Drawable()
			{
			}
		}
		public partial class Raw
		{
			// aapt resource value: 0x7f0f0000
			public const int renderPDF = 2131689472;
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Raw()
			{
			}
		}
	}
}
#pragma warning restore 1591
