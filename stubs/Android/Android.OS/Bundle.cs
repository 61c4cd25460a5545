// Stand-in for android.os.Bundle (the app only passes it through).
namespace Android.OS
{
	public sealed partial class Bundle : Java.Lang.Object
	{
	}
}
