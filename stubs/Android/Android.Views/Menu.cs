// Stand-in for android.view.Menu and MenuItem: a menu is a plain list of titled items.
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;

namespace Android.Views
{
	public interface IMenu : IJavaObject
	{
		void Clear();

		IMenuItem Add(ICharSequence title);
	}

	public interface IMenuItem : IJavaObject
	{
		ICharSequence TitleCondensedFormatted { get; }
	}

	internal sealed class MenuBuilder : Java.Lang.Object, IMenu
	{
		internal readonly List<IMenuItem> Items = new List<IMenuItem>();

		public void Clear()
		{
			Items.Clear();
		}

		public IMenuItem Add(ICharSequence title)
		{
			var item = new MenuItemImpl(title);
			Items.Add(item);
			return item;
		}
	}

	internal sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
	{
		internal MenuItemImpl(ICharSequence title)
		{
			TitleCondensedFormatted = title;
		}

		public ICharSequence TitleCondensedFormatted { get; }
	}
}
