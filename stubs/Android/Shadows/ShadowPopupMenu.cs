// Shadow accessor for popup menus: the one showing, as the user sees it, and the user's choice of an item.
using System;
using System.Linq;
using Android.Views;
using Android.Widget;

namespace Shadows
{
	public static class ShadowPopupMenu
	{
		static PopupMenu showing;

		/// <summary>The popup menu showing, or null.</summary>
		public static PopupMenu Latest => showing;

		/// <summary>Latest's item titles as printed ("item1 | item2"), or null.</summary>
		public static string Text => showing == null ? null : Describe(showing);

		/// <summary>The user chooses the item with this title: the menu closes, then the listener hears of the item.</summary>
		public static void Click(string title)
		{
			var menu = showing ?? throw new InvalidOperationException("No popup menu is showing");
			var item = Items(menu).FirstOrDefault(i => i.TitleCondensedFormatted?.ToString() == title) ?? throw new InvalidOperationException("No item \"" + title + "\" in: " + Describe(menu));
			showing = null;
			menu.Listener?.OnMenuItemClick(item);
		}

		internal static void Shown(PopupMenu menu)
		{
			showing = menu;
			Console.WriteLine("[popup] " + Describe(menu));
		}

		static IMenuItem[] Items(PopupMenu menu) => ((MenuBuilder)menu.Menu).Items.ToArray();

		static string Describe(PopupMenu menu) => string.Join(" | ", Items(menu).Select(i => i.TitleCondensedFormatted?.ToString()));
	}
}
