using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using DRABEZA.Mobile.Inject.Api;

namespace DRABEZA.Mobile.Inject
{
	/// <summary>
	/// The service container: each assigned service is one instance, found by the interfaces it implements.
	/// </summary>
	public class Inject
	{
		public static Inject Services { get; } = new Inject();

		readonly object gate = new object();
		readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
		readonly List<object> assigned = new List<object>();
		readonly List<object> initializationObjects = new List<object>();

		/// <summary>
		/// Raised with each exception a service throws while it is handed an object or closed.
		/// </summary>
		public event Action<Exception> ExceptionLogged;

		/// <summary>
		/// Creates T and registers it under every interface it implements, replacing earlier ones.
		/// A constructor's exception reaches the caller as it was thrown.
		/// </summary>
		public void Assign<T>() where T : class, new()
		{
			T service;
			try
			{
				service = new T();
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			List<object> given;
			lock (gate)
			{
				foreach (var type in typeof(T).GetInterfaces())
				{
					services[type] = service;
				}
				assigned.Add(service);
				given = initializationObjects.ToList();
			}
			if (service is IContextInitializer initializer)
			{
				given.ForEach(o => Guard(() => initializer.addInitializationObject(o)));
			}
		}

		public T Service<T>() where T : class
		{
			lock (gate)
			{
				return services.TryGetValue(typeof(T), out var service) ? (T)service : null;
			}
		}

		public T Get<T>() where T : class => Service<T>();

		/// <summary>
		/// Hands the object to every assigned IContextInitializer, and to those assigned later.
		/// </summary>
		public void AssignInitializationObject(object initializationObject)
		{
			List<object> current;
			lock (gate)
			{
				initializationObjects.Add(initializationObject);
				current = assigned.ToList();
			}
			foreach (var initializer in current.OfType<IContextInitializer>())
			{
				Guard(() => initializer.addInitializationObject(initializationObject));
			}
		}

		/// <summary>
		/// Disposes the assigned services that are IDisposable.
		/// </summary>
		public void OnClose()
		{
			List<object> current;
			lock (gate)
			{
				current = assigned.ToList();
			}
			foreach (var disposable in current.OfType<IDisposable>())
			{
				Guard(disposable.Dispose);
			}
		}

		void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				ExceptionLogged?.Invoke(e);
			}
		}
	}

	public static class ServicesLink
	{
		public static Inject Services => Inject.Services;
	}

	public static class InjectExtensions
	{
		/// <summary>
		/// Resolves a service from the app's container, whatever the receiver.
		/// </summary>
		public static T InjectService<T>(this object owner) where T : class => Inject.Services.Service<T>();
	}
}
