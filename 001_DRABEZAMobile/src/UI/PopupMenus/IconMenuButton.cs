using System;
using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.PopupMenus
{
	/// <summary>
	/// An icon that opens a popup menu. The renderer sets both delegates; a tap invokes Clicked.
	/// </summary>
	public class IconMenuButton : Image
	{
		public EventHandler Clicked { get; set; }
		public Action<string, Action> AddActionEvent { get; set; }

		public IconMenuButton()
		{
			var tap = new TapGestureRecognizer();
			tap.Tapped += (sender, e) => Clicked?.Invoke(this, e);
			GestureRecognizers.Add(tap);
		}
	}
}
