// Shadow accessor for the screen: the outline of the page an activity showed last, as printed.
namespace Shadows
{
	public static class ShadowScreen
	{
		/// <summary>The "[screen] ..." lines printed when a Forms main page was last shown (empty before).</summary>
		public static string Latest { get; internal set; } = "";
	}
}
