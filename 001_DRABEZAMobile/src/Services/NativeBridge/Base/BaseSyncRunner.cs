/*
 * Base for platform runners: reports main-thread status and runs an action.
 */
using System;

namespace DRABEZA.Mobile.Services.NativeBridge.Base
{
	public abstract class BaseSyncRunner : ISyncRunner
	{
		public abstract bool IsMainThread { get; }
		public abstract void Run(Action task);
	}
}
