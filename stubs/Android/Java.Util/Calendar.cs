// Stand-in for java.util.Calendar and Calendar.Builder on DateTime.
using System;

namespace Java.Util
{
	public abstract class Calendar : Java.Lang.Object
	{
		internal DateTime Time;

		public class Builder : Java.Lang.Object
		{
			/// <summary>
			/// This defaults to the current time here, unlike Java's builder, which starts from
			/// cleared fields.
			/// </summary>
			DateTime instant = DateTime.UtcNow;

			public Builder SetInstant(Date instant)
			{
				this.instant = instant.Time;
				return this;
			}

			public Calendar Build() => new Gregorian { Time = instant };
		}

		sealed class Gregorian : Calendar
		{
		}
	}
}
