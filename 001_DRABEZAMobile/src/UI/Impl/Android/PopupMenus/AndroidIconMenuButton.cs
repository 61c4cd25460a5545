/*
 * Android renderer for IconMenuButton that shows a native popup menu anchored to the image. The
 * element gets two delegates from the renderer: Clicked opens the menu and AddActionEvent
 * registers a named action. Names are kept in insertion order in actionNames for display and
 * mapped to their actions in actions. The menu is rebuilt from the list on every addition, and a
 * tapped item is matched back to its action by its title text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using DRABEZA.Mobile.UI.PopupMenus;
using Xamarin.Forms.Platform.Android;
using Image = Xamarin.Forms.Image;
using View = Android.Views.View;
[assembly: Xamarin.Forms.ExportRenderer(typeof(IconMenuButton), typeof(DRABEZA.Mobile.UI.Impl.Android.PopupMenus.AndroidIconMenuButton))]

namespace DRABEZA.Mobile.UI.Impl.Android.PopupMenus
{
	public sealed class PreserveAttribute : System.Attribute
	{
		public bool AllMembers;
		public bool Conditional;
	}

	[Preserve(AllMembers = true)]
	public class AndroidIconMenuButton : ImageRenderer
	{
		private PopupMenu menu;
		private bool menuAdded;

		private void MenuButton_AddAction(string actionName, Action action)
		{
			// Dictionary.Add throws on a name that is already registered, so action names must be
			// unique. The list is appended only after the add succeeds.
			actions.Add(actionName, action);
			actionNames.Add(actionName);
			RefreshMenu();
		}

		private void RefreshMenu()
		{
			// Actions added before the popup exists are kept, and they are shown when
			// OnElementChanged creates the menu and refreshes it.
			if (menu != null)
			{
				menu.Menu.Clear();
				foreach (var actionName in actionNames)
				{
					menu.Menu.Add(new Java.Lang.String(actionName));
				}
			}
		}

		private Dictionary<string, Action> actions = new Dictionary<string, Action>();
		private List<string> actionNames = new List<string>();

		public AndroidIconMenuButton(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
		{
			base.OnElementChanged(e);
			// The popup is created once per renderer, anchored to the native image control, even
			// when the element is swapped.
			if (!menuAdded)
			{
				menuAdded = true;
				addMenu(Control);
				RefreshMenu();
			}
			// Clears the old element's delegates so it can no longer open this renderer's menu or
			// add to it.
			if (e.OldElement is IconMenuButton oldElement)
			{
				oldElement.Clicked = null;
				oldElement.AddActionEvent = null;
			}
			if (e.NewElement is IconMenuButton newElement)
			{
				newElement.Clicked = MenuClickedOpen;
				newElement.AddActionEvent = MenuButton_AddAction;
			}
		}

		~AndroidIconMenuButton()
		{
			if (Element is IconMenuButton element)
			{
				element.Clicked = MenuClickedOpen;
				element.AddActionEvent = MenuButton_AddAction;
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
		}

		public void addMenu(View control)
		{
			menu = new PopupMenu(Context, control);
			menu.SetOnMenuItemClickListener(new MenuListener(this));
		}

		public void MenuClickedOpen(object sender, EventArgs e)
		{
			menu?.Show();
		}

		private class NameAndActionCombo
		{
			public string ActionName { get; private set; }
			public Action Action { get; private set; }

			public NameAndActionCombo(string actionName, Action action)
			{
				ActionName = actionName;
				Action = action;
			}
		}

		private class MenuListener : Java.Lang.Object, PopupMenu.IOnMenuItemClickListener
		{
			private AndroidIconMenuButton owner;

			public MenuListener(AndroidIconMenuButton owner)
			{
				this.owner = owner;
			}

			public bool OnMenuItemClick(global::Android.Views.IMenuItem item)
			{
				owner.actions[item.TitleCondensedFormatted.ToString()].Invoke();
				return true;
			}
		}
	}
}
