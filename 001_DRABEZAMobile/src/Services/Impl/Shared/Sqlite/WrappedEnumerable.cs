/*
 * Runs one SQL query against a SQLite file through Microsoft.Data.Sqlite and exposes the rows as
 * an untyped enumerable. A caller first sets the row type with SetGenType; the first MoveNext or
 * Current then uses reflection to invoke GetListFromQuery<T> for that type. GetListFromQuery opens
 * a read-write connection and uses the TranslateQueryState machine to rewrite each unquoted "?" as
 * a named @tParam_N. It binds the arguments in order, then reads every row into memory. Each row
 * becomes a column-to-string dictionary, which is serialised to JSON and deserialised into T with
 * Newtonsoft.Json. The resulting list's enumerator is cached, and the public enumerator only
 * forwards to it.
 */
using Microsoft.Data.Sqlite;
using Mobile.ExtensionsDotNetStandard;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Services.Sqlite;

namespace DRABEZA.Mobile.Services.Impl.Shared.Sqlite
{
    internal class WrappedEnumerable: IRawDisposableEnumerable
    {
        /// <summary>
        /// Each GetEnumerator call creates an enumerator that executes the command again, so every
        /// enumeration is a separate query run.
        /// </summary>
        class MSDREnumerable<T>: IEnumerable<T> where T:class
        {
            SqliteCommand cmd;

            public MSDREnumerable(SqliteCommand cmd)
            {
                this.cmd = cmd;
            }
            public IEnumerator<T> GetEnumerator()
            {
                return new MSDREnumerator<T>(cmd);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
        class MSDREnumerator<T> : IEnumerator<T> where T : class
        {
            // Read me first. https://docs.microsoft.com/en-us/dotnet/api/system.collections.ienumerator?view=netframework-4.7.2
            SqliteCommand command;
            SqliteDataReader reader;
            bool hasElement;
            public MSDREnumerator(SqliteCommand command)
            {
                this.command = command;
                // The command executes immediately; the reader starts before the first row, as
                // IEnumerator requires.
                reader = command.ExecuteReader();
            }

            string getSafeValue(int columnPos)
            {
                // SQL NULL becomes a JSON null rather than an empty string.
                return reader.IsDBNull(columnPos) ? null : reader.GetString(columnPos);
            }

            Dictionary<string, string> buildDictionary()
            {
                return Enumerable.Range(0, reader.FieldCount)
                    .Aggregate(new Dictionary<string, string>(), (prev, index) => {
                        // Column names become keys, so a row with name 'Ann' and a NULL note
                        // yields {"name":"Ann","note":null}. Two columns with the same name, such
                        // as from a join, make Add throw.
                        prev.Add(reader.GetName(index), getSafeValue(index));
                        return prev;
                        }, final => final);
            }

            string buildJSON()
            {
                var objDict = buildDictionary();
                return JsonConvert.SerializeObject(objDict);
            }

            public T Current
            {
                get
                {
                    // Before the first MoveNext, or after Read has returned false, there is no
                    // row, so null is returned.
                    if (!hasElement)
                        return null;
                    // Each access rebuilds the dictionary and deserialises again, so repeated
                    // reads of Current create distinct objects. Newtonsoft.Json maps the string
                    // values onto T's members by name.
                    return JsonConvert.DeserializeObject<T>(buildJSON());
                }
            }
            // Simply return the current object.
            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public void Dispose()
            {
                // Only the reader is released here; the command belongs to the using block in
                // GetListFromQuery.
                reader.Close();
                reader = null;
            }
            // Checks whether there is another object or not. If present 
            // returns true else false. 
            public bool MoveNext()
            {
                // The result is kept so Current can tell whether a row is loaded.
                return hasElement = reader.Read();
            }
            // Resets this enumerator and forwards it to start reading data from beginning.
            public void Reset()
            {
                reader.Close();
                reader = null;
                // Re-executes the command, so enumeration restarts from the first row of a fresh
                // result set.
                reader = command.ExecuteReader();
            }
        }

        Microsoft.Data.Sqlite.SqliteConnection _connection;

        Microsoft.Data.Sqlite.SqliteConnection Connection
        {
            get => _connection ?? (_connection = CreateDatabaseConnection());
            // The assigned value is ignored and the field is cleared, so the next get builds a new
            // connection.
            set => _connection = null;
        }

        public Microsoft.Data.Sqlite.SqliteConnection CreateDatabaseConnection()
        {
            // ReadWrite opens an existing database file for reading and writing without creating a
            // missing one.
            var csb = new SqliteConnectionStringBuilder
            {
                DataSource = DatabasePath,
                Mode = SqliteOpenMode.ReadWrite,
            };
            return new Microsoft.Data.Sqlite.SqliteConnection(csb.ConnectionString);
        }

        public void SetGenType<GenType>()
        {
            // Clearing the cached enumerator forces the query to run again for the new row type on
            // next access.
            _internalEnumerator = null;
            _genType = typeof(GenType);
        }

        Type _genType;

        private IRawDisposableEnumerator _enumerator;

        IRawDisposableEnumerator Enumerator
        {
            // Cached, so every GetEnumerator call on this object returns the same enumerator and
            // shares one position.
            get => _enumerator ?? (_enumerator = new WrappedEnumerator(this));
        }

        class WrappedEnumerator : IRawDisposableEnumerator
        {
            public WrappedEnumerator(WrappedEnumerable parent)
            {
                Parent = parent;
            }

            WrappedEnumerable Parent { get; }

            object IEnumerator.Current => Parent.InternalEnumerator.Current;

            /// <summary>
            /// Reading Current or calling MoveNext is what first triggers InternalEnumerator and
            /// therefore the query.
            /// </summary>
            public object Current => Parent.InternalEnumerator.Current;

            public void Dispose() { }

            public bool MoveNext() => Parent.InternalEnumerator.MoveNext();

            public void Reset() => Parent.InternalEnumerator.Reset();
        }

        public WrappedEnumerable(
            string databasePath,
            IConnectionFlags flags,
            string query,
            string[] args
        )
        {
            DatabasePath = databasePath;
            Flags = flags;
            Query = query;
            Args = args;
        }

        private IEnumerator _internalEnumerator;

        string DatabasePath { get; }

        IConnectionFlags Flags { get; }

        string Query { get; }

        string[] Args { get; }

        /// <summary>
        /// Runs the whole query on first access and keeps the materialised list's enumerator for
        /// later calls.
        /// </summary>
        IEnumerator InternalEnumerator => _internalEnumerator ?? (_internalEnumerator = CreateEnumerator());


        IEnumerator CreateEnumerator()
        {
            // Reflection is needed because the row type is known only at run time.
            // GetListFromQuery is a private instance method, hence the NonPublic and Instance
            // flags. MakeGenericMethod rejects a value type because of its class constraint.
            var tryCreateGeneric = _genType != null ?
                GetType().GetMethod(
                    "GetListFromQuery",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance
                )?.MakeGenericMethod(_genType) : null;
            // With no row type set, the result is null, and InternalEnumerator will try again on
            // its next access.
            return (tryCreateGeneric?.Invoke(this, new object[] { }) as IEnumerable)?.GetEnumerator();
        }

        void safeAddParameter(SqliteCommand cmd, object parameter, int index)
        {
            var param = cmd.CreateParameter();
            param.Value = parameter;
            // The name must match what TranslateQuery emits, so index 0 binds to @tParam_0 and
            // index 2 to @tParam_2.
            param.ParameterName = $"tParam_{index}";
            cmd.Parameters.Add(param);
        }

        // Track which characters are enclosed by string markers.
        // Those should not be translated.
        private class TranslateQueryState
        {
            /// <summary>
            /// Starts outside any quotes, with parameter numbering at 0 and empty output.
            /// </summary>
            public TranslateQueryState() : this(false, false, false, false, false, 0, "") { }
            TranslateQueryState(bool badState, bool singleQuoteFirst, bool singleQuote, bool doubleQuote, bool escape, int paramIndex, string output)
            {
                BadState = badState;
                SingleQuoteFirst = singleQuoteFirst;
                SingleQuote = singleQuote;
                DoubleQuote = doubleQuote;
                Escape = escape;
                ParamIndex = paramIndex;
                Output = output;
            }

            /// <summary>
            /// Each character yields a new immutable state, so the Aggregate in TranslateQuery
            /// threads it through the query without mutation. A backslash is copied as is.
            /// </summary>
            public TranslateQueryState ProcessChar(char c)
            {
                if (c == '\'')
                {
                    return ProcessSingleQuote();
                }
                else if (c == '\"')
                {
                    return ProcessDoubleQuote();
                }
                else if (c == '\\')
                {
                    return AppendOutput('\\');
                }
                else if (c == '?')
                {
                    return ProcessQuestionMark();
                }
                else
                    return AppendOutput(c);
            }

            TranslateQueryState Invalid(string reason = "No reason stated.")
            => new TranslateQueryState(true, false, false, false, false, -1, reason);

            TranslateQueryState Copy() => new TranslateQueryState(BadState, SingleQuoteFirst, SingleQuote, DoubleQuote, Escape, ParamIndex, Output);

            TranslateQueryState ProcessQuestionMark() => (!SingleQuote && !DoubleQuote) ? AddParameter() : AppendOutput('?');

            TranslateQueryState ProcessBackslash() => (!SingleQuote && !DoubleQuote) ? AppendOutput('\\') : Copy().ToggleEscape().AppendEscape();

            TranslateQueryState ProcessDoubleQuote()
            {
                // Double quotes toggle the double quoted state unless inside single quotes; the character is always kept
                var next = Copy();
                // Inside single quotes a double quote is plain text, as in 'say "hi"', so only the
                // outer quotes change state.
                if (!SingleQuote)
                    next = next.ToggleDoubleQuote();
                next = next.AppendOutput('\"');
                return next;
            }

            TranslateQueryState ProcessSingleQuote()
            {
                // Mirrors double quote processing.
                var next = Copy();
                
                // SQL's doubled quote escape needs no special case: 'it''s' toggles on, off, on,
                // off and ends outside quotes.
                if (!DoubleQuote)
                    next = next.ToggleSingleQuote();
                next = next.AppendOutput('\'');
                return next;
            }

            public TranslateQueryState ToggleSingleQuoteFirst() => new TranslateQueryState(BadState, !SingleQuoteFirst, !SingleQuote, DoubleQuote, Escape, ParamIndex, Output);
            public TranslateQueryState ToggleSingleQuote() => new TranslateQueryState(BadState, SingleQuoteFirst, !SingleQuote, DoubleQuote, Escape, ParamIndex, Output);
            public TranslateQueryState ToggleDoubleQuote() => new TranslateQueryState(BadState, SingleQuoteFirst, SingleQuote, !DoubleQuote, false, ParamIndex, Output);
            public TranslateQueryState ToggleEscape() => new TranslateQueryState(BadState, SingleQuoteFirst, SingleQuote, DoubleQuote, true, ParamIndex, Output);

            public TranslateQueryState AddParameter() => new TranslateQueryState(BadState, SingleQuoteFirst, SingleQuote, DoubleQuote, false, ParamIndex + 1, $"{Output}@tParam_{ParamIndex}");

            public TranslateQueryState AppendEscape() => new TranslateQueryState(BadState, SingleQuoteFirst, SingleQuote, DoubleQuote, true, ParamIndex, $"{Output}\\");

            public TranslateQueryState AppendOutput(char appendedChar) => new TranslateQueryState(BadState, SingleQuoteFirst, SingleQuote, DoubleQuote, false, ParamIndex, Output + appendedChar);

            public bool BadState { get; }
            public bool SingleQuoteFirst { get; }
            public bool SingleQuote { get; }
            public bool DoubleQuote { get; }
            public bool Escape { get; }
            public int ParamIndex { get; }
            public string Output { get; }
        }

        // Rewrites the positional "?" parameters outside of quoted text to the named form @tParam_0, @tParam_1, ...
        private string TranslateQuery(string originalQuery)
        {
            // To simplify programming, the input query is parsed character by character.
            return originalQuery.Aggregate(new TranslateQueryState(), (currentState, currentChar) => currentState.ProcessChar(currentChar),
                finalState => {
                    // Any quote still open at the end, as in "WHERE a = 'x", rejects the query
                    // before it reaches SQLite.
                    if(finalState.Escape || finalState.DoubleQuote || finalState.SingleQuote || finalState.BadState)
                    {
                        throw new Exception("Malformed SQL String");
                    }
                    return finalState.Output;
                });
        }

        List<T> GetListFromQuery<T>() where T: class
        {
            try
            {
                // The connection is opened here and closed once all rows are in memory, or on an
                // exception; the command is disposed either way.
                Connection?.Open();
                using var cmd = Connection?.CreateCommand();
                // Translation happens after Open, so a malformed query throws into the catch
                // below, which closes the connection.
                cmd.CommandText = TranslateQuery(Query);
                var index = 0;
                // The Aggregate is used only for its side effect: argument k is bound as tParam_k
                // in the order given, matching the numbering TranslateQuery assigns left to right.
                Args.Aggregate((string)null, (pass, current) => {
                    try
                    {
                        safeAddParameter(cmd, current, index++);
                    }
                    catch (Exception)
                    {
                    }
                    return null;
                }, final => (string)null);
                // ToList reads every row while the connection is open and disposes the enumerator
                // afterwards, which closes the reader.
                var result = new MSDREnumerable<T>(cmd).ToList();
                Connection.Close();
                // Dropping the connection means a later call, for example after SetGenType, opens
                // a fresh one.
                Connection = null;
                return result;
            }
            catch (Exception err)
            {
                Connection?.Close();
                // Every link in this chain is null-conditional, so if the native bridge or logger
                // is unavailable the error is only rethrown.
                Inject.Inject.Services.Service<INativeBridgeFactory>()?.NativeBridge?.LogGenerator?.makeAppropriateLog()?.Log(err);
                throw err;
            }
        }

        /// <summary>
        /// Nothing is held between calls, since GetListFromQuery closes and drops its connection on
        /// both paths.
        /// </summary>
        public void Dispose()
        {
        }

        public IEnumerator<object> GetEnumerator()
        {
           // Returns the shared cached enumerator rather than a new one, so callers enumerating
           // the same object share progress.
           return Enumerator;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
