using System;
using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.DialogView
{
	/// <summary>
	/// Content shown as a dialog. The renderer adds its handlers to the hooks; the page invokes
	/// them.
	/// </summary>
	public class DialogView : ContentView
	{
		public Action ShowDialogEvent;
		public Action DismissDialogEvent;
	}
}
