#pragma warning disable 1591

namespace mobile.Droid
{
	/// <summary>AUTO-GENERATED Resource class. DO NOT EDIT.</summary>
	public partial class Resource
	{
		public partial class Drawable
		{
			// aapt resource value: 0x7f0701d7
			public const int ic_notification = 2131165655;
			// aapt resource value: 0x7f0701d8
			public const int ic_notification_airship = 2131165656;
			// aapt resource value: 0x7f0701d9
			public const int icon = 2131165657;
			// aapt resource value: 0x7f070270
			public const int wustlmobile = 2131165808;
			// aapt resource value: 0x7f070271
			public const int wustlmobile_round = 2131165809;
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Drawable()
			{
			}
		}
		public partial class Layout
		{
			// aapt resource value: 0x7f0b0000
			public const int Tabbar = 2131427328;
			// aapt resource value: 0x7f0b0001
			public const int Toolbar = 2131427329;
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Layout()
			{
			}
		}
	}
}
#pragma warning restore 1591
