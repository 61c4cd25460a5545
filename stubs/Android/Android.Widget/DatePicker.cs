// Stand-in for android.widget.DatePicker: the date it shows and its change listener.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
	public class DatePicker : FrameLayout
	{
		internal int Year, Month, DayOfMonth;
		internal IOnDateChangedListener Listener;

		public DatePicker(Context context) : base(context)
		{
		}

		public virtual void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener)
		{
			Year = year;
			Month = monthOfYear;
			DayOfMonth = dayOfMonth;
			Listener = onDateChangedListener;
		}

		/// <summary>The user picks a date: a new one is shown and told to the listener.</summary>
		public virtual void UpdateDate(int year, int month, int dayOfMonth)
		{
			if (year == Year && month == Month && dayOfMonth == DayOfMonth)
				return;
			Init(year, month, dayOfMonth, Listener);
			Listener?.OnDateChanged(this, year, month, dayOfMonth);
		}

		public interface IOnDateChangedListener : IJavaObject
		{
			void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth);
		}
	}
}
