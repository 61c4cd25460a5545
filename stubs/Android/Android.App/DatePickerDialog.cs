// Stand-in for android.app.DatePickerDialog (only imported with `using static`).
using Android.Content;

namespace Android.App
{
	public class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog(Context context) : base(context)
		{
		}
	}
}
