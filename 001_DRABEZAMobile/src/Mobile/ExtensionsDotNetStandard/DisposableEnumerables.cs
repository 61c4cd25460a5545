/*
 * Declares marker interfaces with no members of their own: enumerables that must also be disposed,
 * in typed and object forms.
 */
using System;
using System.Collections.Generic;

namespace Mobile.ExtensionsDotNetStandard
{
	public interface IDisposableEnumerable<T> : IEnumerable<T>, IDisposable
	{
	}

	public interface IDisposableEnumerator<T> : IEnumerator<T>
	{
	}

	public interface IRawDisposableEnumerable : IEnumerable<object>, IDisposable
	{
	}

	public interface IRawDisposableEnumerator : IEnumerator<object>
	{
	}
}
