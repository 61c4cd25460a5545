using DRABEZA.Mobile.Services.SparseLog;

namespace DRABEZA.Mobile.Services.Base.Essential.SparseLog
{
	/// <summary>
	/// A named log whose folder the platform gives.
	/// </summary>
	public abstract class BaseSparseLog : ISparseLog
	{
		protected BaseSparseLog(string logName)
		{
			LogName = logName;
		}

		public string LogName { get; }

		protected abstract string GetSparseLogPath();
	}
}
