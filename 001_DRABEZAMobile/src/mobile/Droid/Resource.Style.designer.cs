#pragma warning disable 1591

namespace mobile.Droid {
	
	
	/// <summary>Aapt generated file</summary>
	public partial class Resource {
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
