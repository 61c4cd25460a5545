using System;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Extensions.Common
{
	public static class Extensions
	{
		/// <summary>
		/// Polls getter off the calling thread every 100 ms until it gives a value, then runs
		/// whenNotNull with it on that background task.
		/// </summary>
		public static void WaitUntilNotNull<T>(object owner, Func<T> getter, Action<T> whenNotNull) where T : class
		{
			Task.Run(async () =>
			{
				T value;
				while ((value = getter()) == null)
				{
					await Task.Delay(100).ConfigureAwait(false);
				}
				whenNotNull(value);
			});
		}
	}
}
