/*
 * Builds a temporary SQLite file with three rows through Microsoft.Data.Sqlite. It then queries
 * that file through the IConnection the app's factory returns once TestApp.Start has run. The
 * tests check that ? placeholders are bound to the arguments in order, that a ? inside single
 * quotes stays literal, that an unclosed quote fails, and that nothing is left to dispose after a
 * query.
 */
using System;
using System.IO;
using System.Linq;
using DRABEZA.Mobile.Services.Sqlite;
using Microsoft.Data.Sqlite;
using Xunit;

namespace DRABEZAMobile.Tests
{
	/// <summary>
	/// Queries through the connection factory the app registers, on a database file made here.
	/// </summary>
	public class SqliteTests : IDisposable
	{
		public class Item
		{
			public string Name { get; set; }
			public int Qty { get; set; }
		}

		/// <summary>
		/// A new GUID name per instance; xUnit creates a new instance for each test, so no two
		/// tests share a file.
		/// </summary>
		readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		readonly IConnection connection;

		public SqliteTests()
		{
			using (var db = new SqliteConnection("Data Source=" + path))
			{
				db.Open();
				var create = db.CreateCommand();
				create.CommandText = "CREATE TABLE items (name TEXT, qty INTEGER)";
				create.ExecuteNonQuery();
				// The row named ? lets the quoting test tell a literal ? from a placeholder.
				foreach (var (name, qty) in new[] { ("a", 1), ("b", 2), ("?", 3) })
				{
					var insert = db.CreateCommand();
					insert.CommandText = "INSERT INTO items (name, qty) VALUES ($name, $qty)";
					insert.Parameters.AddWithValue("$name", name);
					insert.Parameters.AddWithValue("$qty", qty);
					insert.ExecuteNonQuery();
				}
			}
			// The app's modules register the factory and the log its errors go to.
			TestApp.Start();
			connection = DRABEZA.Mobile.Inject.Inject.Services.Service<IConnectionFactory>().CreateSqliteConnection(path);
		}

		public void Dispose()
		{
			// Pooled connections keep the file open, so the pools are cleared before the file is
			// deleted.
			SqliteConnection.ClearAllPools();
			File.Delete(path);
		}

		[Fact]
		public void QueryBindsTheArgumentsInOrderAndKeepsNothingOpen()
		{
			// Trace: name = 'a' matches a:1, and "2" matches qty 2 through the INTEGER column's
			// affinity, giving b:2; ORDER BY name puts a first.
			var items = connection.Query<Item>("SELECT name, qty FROM items WHERE name = ? OR qty = ? ORDER BY name", "a", "2");

			Assert.Equal(new[] { "a:1", "b:2" }, items.Select(item => $"{item.Name}:{item.Qty}"));
			// Disposables is empty both after the query and after Close.
			Assert.Empty(connection.Disposables);
			connection.Close();
			Assert.Empty(connection.Disposables);
		}

		[Fact]
		public void QuestionMarkInsideQuotesStaysText()
		{
			// Only the unquoted ? is bound to "b"; the quoted one matches the row literally named
			// ?, and ORDER BY qty gives b (2) before ? (3).
			var items = connection.Query<Item>("SELECT name, qty FROM items WHERE name = '?' OR name = ? ORDER BY qty", "b");

			Assert.Equal(new[] { "b", "?" }, items.Select(item => item.Name));
		}

		[Fact]
		public void UnclosedQuoteThrows()
		{
			var error = Assert.ThrowsAny<Exception>(() => connection.Query<Item>("SELECT name FROM items WHERE name = 'a"));

			// GetBaseException unwraps any wrapper, so the parser's own message is compared.
			Assert.Equal("Malformed SQL String", error.GetBaseException().Message);
		}
	}
}
