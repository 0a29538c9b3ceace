// Stand-in for the System.Data.OleDb classes the program calls, over SQLite (Mono.Data.Sqlite).
// The Access engine (Microsoft ACE) does not run here. Data Source names the database file; the
// rest of the connection string is accepted as it is. A StoredProcedure command runs the SQL saved
// under its name in the database's MSysQueries table, as Access keeps its queries in the file.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string _File;
        internal SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] kv = part.Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    _File = kv[1].Trim();
            }
        }

        public void Open()
        {
            Inner = new SqliteConnection("Data Source=" + _File + ";Version=3;FailIfMissing=True");
            OleDbCommand.Wrap(() =>
            {
                Inner.Open();
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA foreign_keys = ON; PRAGMA busy_timeout = 5000;", Inner))
                    cmd.ExecuteNonQuery();
                return null;
            });
        }

        /// <summary>A deferred transaction: a second connection may still read while it is open.</summary>
        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Inner.BeginTransaction(IsolationLevel.Serializable, true));
        }

        public static void ReleaseObjectPool()
        {
            SqliteConnection.ClearAllPools();
        }

        public void Dispose()
        {
            if (Inner != null)
                Inner.Dispose();
            Inner = null;
        }
    }

    public class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit() { OleDbCommand.Wrap(() => { Inner.Commit(); return null; }); }

        public void Rollback() { Inner.Rollback(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public int ExecuteNonQuery()
        {
            return (int)Wrap(() => { using (SqliteCommand cmd = Build()) return cmd.ExecuteNonQuery(); });
        }

        public object ExecuteScalar()
        {
            return Wrap(() => { using (SqliteCommand cmd = Build()) return cmd.ExecuteScalar(); });
        }

        /// <summary>The SQLite command for this one: the saved query's SQL, or the text itself.</summary>
        internal SqliteCommand Build()
        {
            SqliteCommand cmd = new SqliteCommand(Connection.Inner);
            if (Transaction != null)
                cmd.Transaction = Transaction.Inner;
            if (CommandType == CommandType.StoredProcedure)
            {
                cmd.CommandText = "SELECT SQL FROM MSysQueries WHERE Name = @Name";
                cmd.Parameters.AddWithValue("@Name", CommandText);
                object sql = cmd.ExecuteScalar();
                if (sql == null || sql == DBNull.Value)
                    throw new SqliteException("no saved query named " + CommandText);
                cmd.Parameters.Clear();
                cmd.CommandText = sql.ToString();
            }
            else
                cmd.CommandText = CommandText.Replace("@@IDENTITY", "last_insert_rowid()");
            foreach (OleDbParameter p in Parameters)
                cmd.Parameters.AddWithValue("@" + p.ParameterName, p.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs a call on SQLite and gives its errors as OleDbException.</summary>
        internal static object Wrap(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (SqliteException e)
            {
                // SQLite puts its own text first and the error's message on the last line.
                string[] lines = e.Message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                throw new OleDbException(lines.Length > 0 ? lines[lines.Length - 1] : e.Message, e);
            }
        }

        public void Dispose() { }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand _Command;

        public OleDbDataAdapter(OleDbCommand command) { _Command = command; }

        public int Fill(DataTable table)
        {
            return (int)OleDbCommand.Wrap(() =>
            {
                using (SqliteCommand cmd = _Command.Build())
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                    return da.Fill(table);
            });
        }

        public void Dispose() { }
    }

    public class OleDbError
    {
        internal OleDbError(string message) { Message = message; }

        public string Message { get; }
    }

    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner) : base(message, inner)
        {
            Errors = new[] { new OleDbError(message) };
        }

        public OleDbError[] Errors { get; }
    }
}
