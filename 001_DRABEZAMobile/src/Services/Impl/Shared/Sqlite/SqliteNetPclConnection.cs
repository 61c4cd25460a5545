/*
 * Supplies the concrete connection whose "connection type" is a WrappedEnumerable carrying the
 * database path, flags, query and arguments. SetupConnector returns a factory that builds a fresh
 * WrappedEnumerable, so each enumerator gets its own query object. The nested ReaderEnumerator
 * lazily wraps that object in an AliasWrappedEnumerable. The wrapper calls SetGenType<T> so the
 * untyped WrappedEnumerable knows which row type to materialise, and adapts its object-valued
 * enumerator to a typed IDisposableEnumerator<T>. Rows flow from WrappedEnumerable through
 * AliasWrappedEnumerator, which casts to T, into ReaderEnumerator.Current and so into Query's
 * list.
 */
using Mobile.ExtensionsDotNetStandard;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using DRABEZA.Mobile.Services.Sqlite;

namespace DRABEZA.Mobile.Services.Impl.Shared.Sqlite
{
    internal class SqliteNetPclConnection : BaseSqliteConnection<WrappedEnumerable>
    {
        public SqliteNetPclConnection(string databasePath, IConnectionFlags flags = IConnectionFlags.None) : 
            base(databasePath, flags)
        {
        }

        protected override BaseReaderEnumerable<T> CreateEnumerableImplementation<T>(Func<WrappedEnumerable> connector)
        {
            return new ReaderEnumerable<T>(connector, this);
        }

        protected override Func<WrappedEnumerable> SetupConnector<T>(string query, string[] args)
        {
            // The lambda only captures path, flags, query and args; no database work happens until
            // the factory is invoked through Reader.
            return () => new WrappedEnumerable(
                    DatabasePath,
                    Flags,
                    query,
                    args);
        }

        private class ReaderEnumerable<T> : BaseReaderEnumerable<T> where T:new()
        {
            public ReaderEnumerable(Func<WrappedEnumerable> connectionCreator, BaseSqliteConnection<WrappedEnumerable> parent) : 
                base(connectionCreator, parent)
            {
            }

            protected override IDisposableEnumerator<T> CreateEnumerator(Func<WrappedEnumerable> creator)
            {
                return new ReaderEnumerator(creator, this);
            }
             
            class ReaderEnumerator : BaseReaderEnumerator<T>
            {
                private IDisposableEnumerator<T> _internal;

                public ReaderEnumerator(Func<WrappedEnumerable> readerCreator, BaseReaderEnumerable<T> parent) : 
                    base(readerCreator, parent)
                {
                }

                protected override void CloseReader()
                {
                }

                public IDisposableEnumerator<T> Internal
                {
                    // Built on the first ReadNextElement; reading Reader here is what first calls
                    // the factory. The cast succeeds because AliasWrappedEnumerable.GetEnumerator
                    // returns an AliasWrappedEnumerator.
                    get => _internal ?? (_internal = new AliasWrappedEnumerable(Reader).GetEnumerator() as IDisposableEnumerator<T>);
                }

                protected override (bool Exists, T Next) ReadNextElement()
                {
                    var move = Internal.MoveNext();
                    // Current is only read when a row exists; past the end the tuple carries
                    // default(T), for example null for a class type.
                    return (move, !move ? default(T) : Internal.Current);
                }

                class AliasWrappedEnumerable : IDisposableEnumerable<T>
                {
                    public AliasWrappedEnumerable(WrappedEnumerable wrappedEnumerable)
                    {
                        this.WrappedEnumerable = wrappedEnumerable;
                        // Must run before enumeration, because WrappedEnumerable chooses the
                        // generic GetListFromQuery from the type set here and discards any
                        // enumerator built for a previous type.
                        this.WrappedEnumerable.SetGenType<T>();
                    }

                    WrappedEnumerable WrappedEnumerable { get; }

                    public void Dispose()
                    {
                        this.WrappedEnumerable.Dispose();
                    }

                    /// <summary>
                    /// WrappedEnumerable.GetEnumerator hands back its WrappedEnumerator, which
                    /// implements IRawDisposableEnumerator, so this cast yields the forwarding
                    /// enumerator.
                    /// </summary>
                    public IEnumerator<T> GetEnumerator() => new AliasWrappedEnumerator(this.WrappedEnumerable.GetEnumerator() as IRawDisposableEnumerator);

                    IEnumerator IEnumerable.GetEnumerator()
                    {
                        return GetEnumerator();
                    }

                    class AliasWrappedEnumerator : IDisposableEnumerator<T>
                    {
                        public IRawDisposableEnumerator Wrapped { get; }

                        public AliasWrappedEnumerator(IRawDisposableEnumerator wrapped)
                        {
                            Wrapped = wrapped;
                        }

                        public T Current
                        {
                            get
                            {
                                try
                                {
                                    // Any exception, whether from the underlying query or from a
                                    // row object that is not a T, surfaces here as default(T)
                                    // instead of propagating.
                                    return (T)Wrapped.Current;
                                }
                                catch (Exception)
                                {
                                    return default(T);
                                }
                            }
                        }

                        object IEnumerator.Current => Current;

                        public void Dispose()
                        {
                            // Forwards to WrappedEnumerator.Dispose, which holds nothing to
                            // release.
                            Wrapped.Dispose();
                        }

                        public bool MoveNext() => Wrapped.MoveNext();

                        public void Reset() => Wrapped.Reset();
                    }
                }
            }
        }
    }
}
