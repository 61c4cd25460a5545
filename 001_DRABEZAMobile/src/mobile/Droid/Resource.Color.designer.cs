#pragma warning disable 1591

namespace mobile.Droid {
	
	
	/// <summary>Auto generated Android resource class or type.</summary>
	public partial class Resource {
		
		/// <summary>Auto generated Android resource class or type.</summary>
		public partial class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
	}
}
#pragma warning restore 1591
