/*
 * Exercises the injection container directly: a service registered by class is found under every
 * interface it implements. Initializer services receive the initialization object whether they
 * were assigned before or after it. The Initializer classes record what they are given, and
 * Failing refuses it so the container's ExceptionLogged event can be checked.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRABEZA.Mobile.Inject.Api;
using Xunit;
using Container = DRABEZA.Mobile.Inject.Inject;

namespace DRABEZAMobile.Tests
{
	public class InjectTests
	{
		public interface IGreeter { string Name { get; } }
		public interface IPolite { }
		public interface IEarly { }
		public interface ILate { }
		public interface IFailing { }

		public class Greeter : IGreeter, IPolite { public string Name => "first"; }
		public class OtherGreeter : IGreeter { public string Name => "second"; }
		public class Broken : IGreeter
		{
			public Broken() => throw new NotSupportedException("no greeter");
			public string Name => null;
		}

		public class Initializer : IContextInitializer
		{
			public readonly List<object> Given = new List<object>();
			public virtual void addInitializationObject(object initializationObject) => Given.Add(initializationObject);
			public void WaitForInitialization(Action doWhenInitialized) => ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
			public Task WaitForInitializationAsync() => Task.CompletedTask;
		}
		public class Early : Initializer, IEarly { }
		public class Late : Initializer, ILate { }
		public class Failing : Initializer, IFailing
		{
			public override void addInitializationObject(object initializationObject) => throw new InvalidOperationException("refused");
		}

		[Fact]
		public void AssignedServicesAreFoundByTheirInterfacesAndGivenTheInitializationObjects()
		{
			var services = new Container();
			var logged = new List<Exception>();
			services.ExceptionLogged += logged.Add;

			services.Assign<Greeter>();
			// One Greeter instance answers both IGreeter and IPolite; an unregistered interface
			// gives null.
			Assert.Same(services.Service<IGreeter>(), services.Get<IPolite>());
			Assert.Null(services.Service<IEarly>());
			// A later class takes over IGreeter but leaves IPolite with the Greeter.
			services.Assign<OtherGreeter>();
			Assert.Equal("second", services.Get<IGreeter>().Name);
			Assert.IsType<Greeter>(services.Service<IPolite>());
			// An exception from the constructor comes straight out of Assign.
			Assert.Equal("no greeter", Assert.Throws<NotSupportedException>(() => services.Assign<Broken>()).Message);

			services.Assign<Early>();
			services.Assign<Failing>();
			services.AssignInitializationObject("activity");
			services.Assign<Late>();

			Assert.Equal(new object[] { "activity" }, ((Initializer)services.Service<IEarly>()).Given);
			Assert.Equal(new object[] { "activity" }, ((Initializer)services.Service<ILate>()).Given);
			// Failing's refusal is logged once rather than thrown, and it does not stop Early or
			// Late from getting the object.
			Assert.Equal("refused", Assert.Single(logged).Message);
		}
	}
}
