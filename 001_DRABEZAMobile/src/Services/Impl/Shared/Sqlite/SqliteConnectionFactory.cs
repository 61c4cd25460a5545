/*
 * Returns a new SqliteNetPclConnection on every call, passing the database path and open flags
 * through; the flags default to None.
 */
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Sqlite;

namespace DRABEZA.Mobile.Services.Impl.Shared.Sqlite {
	public class SqliteConnectionFactory : IConnectionFactory {

		public IConnection CreateSqliteConnection(string databasePath, IConnectionFlags openFlags = IConnectionFlags.None) {
			return (new SqliteNetPclConnection(databasePath, openFlags));
		}
	}
}
