/*
 * Declares small platform services that the shared code calls through. They cover storing and
 * fetching a typed context (sync and async), running work on the main thread and testing for it,
 * launching a canvas, app settings, code page registration with a Windows-1252 encoding, dp and
 * pixel conversion, version info and URL translation checks. The interfaces share no state, and
 * none of them requires calls in a set order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Services.Common
{
	public interface IContextGrabber
	{
		T GetContext<T>() where T : class;
		Task<T> GetContextAsync<T>() where T : class;
		void SetContext<T>(T context) where T : class;
	}

	public interface ICommon
	{
	}

	public interface ICanvasLauncher
	{
		void LaunchCanvas();
	}

	public interface ISysConstants
	{
		string CSSFontScale { get; }
	}

	public interface IAppSettings
	{
		IDictionary<string, string> Settings { get; }
	}

	public interface ICodePageRegistrar
	{
		void Register();
	}

	public interface ICodePageRetriever
	{
		Encoding Windows1252 { get; }
	}

	/// <summary>
	/// DPIn methods turn a raw pixel count into density-independent units on one axis. PXIn methods
	/// go the other way and return whole pixels.
	/// </summary>
	public interface IDensityIndependenttPixelToRawPixelsCalculator
	{
		double DPInX(int fromPx);
		double DPInY(int fromPx);
		int PXInX(double fromDp);
		int PXInY(double fromDp);
	}

	public interface IInvokeOnMain
	{
		void Do(Action doThisOnMainThread);
	}

	public interface IMainThreadTester
	{
		bool IsMainThread { get; }
	}

	public interface INative1252CoderRingProvider
	{
		char ToChar(int i);
	}

	public interface IVersionInfo
	{
		string VersionNumber { get; }
		string BuildNumber { get; }
	}

	public interface IURLTranslater
	{
		bool ShouldTranslateURL(Uri url);
	}
}
