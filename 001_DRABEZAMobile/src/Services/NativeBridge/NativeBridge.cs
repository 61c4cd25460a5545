using System;

namespace DRABEZA.Mobile.Services.NativeBridge
{
	public interface INativeBridgeFactory
	{
		INativeBridge NativeBridge { get; }
	}

	/// <summary>
	/// The platform services tied to one activity.
	/// </summary>
	public interface INativeBridge
	{
		ILogGenerator LogGenerator { get; }
		ISyncRunner SyncRunner { get; }
		IAlerter Alerter { get; }
	}

	public interface ILogGenerator
	{
		ILog makeAppropriateLog();
	}

	public interface ILog
	{
		void log(string message);
		void log(string messageFormat, params object[] args);
		void log(Exception exception);
		/// <summary>
		/// Logs any value through the registered ILogFormatter.
		/// </summary>
		void Log<MessageType>(MessageType message);
	}

	public interface IAlerter
	{
		void AlertMessage(string title, string message, string[] buttons, Action<string, bool> callback);
	}

	public interface ISyncRunner
	{
		bool IsMainThread { get; }
		void Run(Action task);
	}

	public interface ISafeCallbackFactory
	{
		SafeCallback GenerateSafeCallbackFromAction(Action<string, bool> callback);
	}

	/// <summary>
	/// Wraps a dialog callback so an exception from it is logged, not raised.
	/// </summary>
	public class SafeCallback
	{
		public SafeCallback(Action<string, bool> asCallBack)
		{
			AsCallBack = asCallBack;
		}

		public Action<string, bool> AsCallBack { get; }
	}

	public delegate void DatePickedEvent(DateTime date);

	public interface IDatePicker
	{
		event DatePickedEvent DatePicked;
		void Show();
		void Reset();
	}

	public interface IDatePickerFactory
	{
		IDatePicker CreateDatePicker();
	}
}
