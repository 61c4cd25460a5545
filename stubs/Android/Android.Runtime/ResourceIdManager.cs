// Stand-in for Mono.Android's ResourceIdManager (the ids are final here).
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}
}
