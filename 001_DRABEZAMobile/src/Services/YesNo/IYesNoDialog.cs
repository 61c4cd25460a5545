/*
 * Shows a yes/no question; the title and every callback are optional and default to null.
 */
using System;

namespace DRABEZA.Mobile.Services.YesNo
{
	public interface IYesNoDialog
	{
		void ShowYesNoDialog(string question, string title = null, Action yesAction = null, Action noAction = null, Action cancelAction = null);
	}
}
