using System;
using System.Collections.Generic;

namespace DRABEZA.Mobile.Services.Sqlite
{
	public enum IConnectionFlags
	{
		None,
	}

	public interface IConnection
	{
		List<IDisposable> Disposables { get; }
		void Close();
		/// <summary>
		/// Runs the query with its '?' placeholders bound in order to args; each row becomes a T.
		/// </summary>
		List<T> Query<T>(string query, params string[] args) where T : new();
	}

	public interface IConnectionFactory
	{
		IConnection CreateSqliteConnection(string databasePath, IConnectionFlags openFlags = IConnectionFlags.None);
	}
}
