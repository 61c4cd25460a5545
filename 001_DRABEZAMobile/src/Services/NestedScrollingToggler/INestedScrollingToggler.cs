/*
 * Turns nested scrolling on or off for a Xamarin.Forms ListView.
 */
namespace DRABEZA.Mobile.Services.NestedScrollingToggler
{
	public interface INestedScrollingToggler
	{
		void ToggleNestedScrollingForListView(Xamarin.Forms.ListView listview, bool allowNestedScrolling);
	}
}
