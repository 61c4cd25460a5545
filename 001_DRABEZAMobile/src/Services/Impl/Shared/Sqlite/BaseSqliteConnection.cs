/*
 * Provides the shared skeleton for running a SQL query and returning its rows as a List<T>.
 * Subclasses supply the connection type, the row reading and the enumerator. Query asks the
 * subclass for a connector factory through SetupConnector and wraps it in an enumerable from
 * CreateEnumerableImplementation. It registers that enumerable in Disposables and copies all rows
 * out with ToList inside a using block. The enumerable likewise registers each enumerator it hands
 * out, and each child removes itself from its parent's list when disposed. Close disposes whatever
 * is still registered.
 */
using Mobile.ExtensionsDotNetStandard;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DRABEZA.Mobile.Services.Sqlite;

namespace DRABEZA.Mobile.Services.Impl.Shared.Sqlite
{
    /// <summary>
    /// ConnectionType must be a reference type because the lazy Reader property below relies on ??
    /// to create it on first access.
    /// </summary>
    internal abstract class BaseSqliteConnection<ConnectionType>: IConnection where ConnectionType:class
    {
        List<IDisposable> _disposables;
        public List<IDisposable> Disposables
        {
            // Created on first access, so callers never see null.
            get => _disposables ?? (_disposables = new List<IDisposable>());
        }

        public BaseSqliteConnection(string databasePath, IConnectionFlags flags = IConnectionFlags.None)
        {
            DatabasePath = databasePath;
            Flags = flags;
        }

        protected string DatabasePath { get; }

        protected IConnectionFlags Flags { get; }

        /// <summary>
        /// Returns a factory rather than an open connection, so no connection object exists until
        /// an enumerator first touches its Reader.
        /// </summary>
        protected abstract Func<ConnectionType> SetupConnector<T>(string query, string[] args);

        protected abstract class BaseReaderEnumerable<T>: IDisposableEnumerable<T> where T : new()
        {
            List<IDisposable> _disposables;

            public List<IDisposable> Disposables
            {
                get => _disposables ?? (_disposables = new List<IDisposable>());
            }
            public BaseReaderEnumerable(Func<ConnectionType> connectionCreator, BaseSqliteConnection<ConnectionType> parent)
            {
                ConnectionCreator = connectionCreator;
                Parent = parent;
            }

            Func<ConnectionType> ConnectionCreator { get; }

            public BaseSqliteConnection<ConnectionType> Parent { get; }

            public void Dispose()
            {
                // Disposes every enumerator this enumerable handed out, then unregisters itself
                // from the owning connection.
                Disposables.ForEach(disposable => disposable.Dispose());
                Parent.Disposables.Remove(this);
            }

            public IEnumerator<T> GetEnumerator()
            {
                var enumerator = CreateEnumerator(ConnectionCreator);
                // Track the enumerator so that it is disposed together with this enumerable
                Disposables.Add(enumerator);
                return enumerator;
            }

            protected abstract IDisposableEnumerator<T> CreateEnumerator(Func<ConnectionType> creator);

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        protected abstract class BaseReaderEnumerator<T> : IDisposableEnumerator<T> where T: new()
        {
            ConnectionType _reader;

            public BaseReaderEnumerator(Func<ConnectionType> readerCreator, BaseReaderEnumerable<T> parent)
            {
                ReaderCreator = readerCreator;
                Parent = parent;
            }

            protected Func<ConnectionType> ReaderCreator { get; }

            protected ConnectionType Reader
            {
                // The connection object is built lazily by the factory on the first read, not in
                // the constructor.
                get => this._reader ?? (this._reader = ReaderCreator());
                set => _reader = value;
            }

            protected BaseReaderEnumerable<T> Parent { get; }


            public T Current { get; private set; }
            object IEnumerator.Current => Current;

            public void Dispose()
            {
                CloseReader();
                // Unregisters from the enumerable that created this enumerator, mirroring the Add
                // in GetEnumerator.
                Parent.Disposables.Remove(this);
            }

            protected abstract void CloseReader();

            public bool MoveNext()
            {
                var (move, next) = ReadNextElement();
                // Current is overwritten even when no row exists, so after the last MoveNext it
                // holds whatever ReadNextElement returned for that case.
                Current = next;
                return move;
            }

            protected abstract (bool Exists, T Next) ReadNextElement();

            public void Reset()
            {
                CloseReader();
            }
        }

        public void Close()
        {
            (from item in Disposables select item).ToList().ForEach(disposable => {
                disposable.Dispose();
            });
        }

        public List<T> Query<T>(string query, params string[] args) where T : new()
        {
            var enumerable = CreateEnumerable<T>(query, args);
            // The enumerable stays in Disposables while its rows are read; disposing it then
            // removes it.
            Disposables.Add(enumerable);
            // Disposing after ToList removes the enumerable from Disposables, so a finished Query
            // leaves nothing registered.
            using (enumerable)
                return enumerable.ToList();
        }

        private IDisposableEnumerable<T> CreateEnumerable<T>(string query, string[] args) where T : new()
            => CreateEnumerableImplementation<T>(SetupConnector<T>(query, args));

        protected abstract BaseReaderEnumerable<T> CreateEnumerableImplementation<T>(Func<ConnectionType> connector) where T : new();
    }
}
