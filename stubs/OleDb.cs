// Stand-in for System.Data.OleDb: the Jet provider can't be had here and Mono's own OleDb throws
// NotImplementedException. These classes keep the names and the members the program calls and run
// them on the SQLite file named by "Data Source=" through Mono.Data.Sqlite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : DbException
    {
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    public class OleDbTransaction : DbTransaction
    {
        internal readonly SqliteTransaction Inner;
        private readonly OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection)
        {
            this.connection = connection;
            Inner = connection.Inner.BeginTransaction();
        }

        public override void Commit() { Inner.Commit(); connection.Pending = null; }
        public override void Rollback() { Inner.Rollback(); connection.Pending = null; }
        protected override DbConnection DbConnection { get { return connection; } }
        /// <summary>
        /// Always reports Serializable, and any level passed to BeginTransaction is ignored. OleDb,
        /// by contrast, hands the requested level to the provider.
        /// </summary>
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.Serializable; } }
    }

    public class OleDbConnection : DbConnection
    {
        internal SqliteConnection Inner;
        internal OleDbTransaction Pending;
        private string connectionString = "";

        public OleDbConnection() { }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        // Only the file is taken from the connection string: the Jet user, password and system
        // database keys mean nothing to SQLite.
        public override string DataSource
        {
            get
            {
                Match m = Regex.Match(connectionString, @"(?:^|;)\s*Data Source\s*=([^;]*)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value.Trim() : "";
            }
        }

        public override void Open()
        {
            if (Inner != null)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            string path = DataSource;
            try
            {
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("Could not find file '" + path + "'.");
                }
                SqliteConnection c = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
                c.Open();
                Inner = c;
            }
            catch (Exception ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
                Pending = null;
            }
        }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public override string Database { get { return ""; } }
        /// <summary>
        /// A fixed text here, where OleDb reports the provider's version string.
        /// </summary>
        public override string ServerVersion { get { return "SQLite"; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            Pending = new OleDbTransaction(this);
            return Pending;
        }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand("", this); }
    }

    public class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        // OLE DB binds "?" by position, so every parameter is kept in order, whatever its name.
        public DbParameter AddWithValue(string parameterName, object value)
        {
            SqliteParameter p = new SqliteParameter(parameterName, value);
            items.Add(p);
            return p;
        }

        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
        public override object SyncRoot { get { return items; } }
    }

    public class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public override string CommandText { get; set; }
        public override CommandType CommandType { get; set; }
        /// <summary>
        /// Stored but never applied to the SQLite command. OleDb passes this timeout to the
        /// provider, and its default there is 30 seconds rather than 0.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }
        /// <summary>
        /// Both do nothing here. In OleDb, Prepare has the provider compile the command, and Cancel
        /// asks it to stop one that is running.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        // The SQLite command for this one: a saved query is read by name from the table "queries",
        // Jet's "delete * from" becomes "delete from", and each "?" outside a quoted string becomes
        // a numbered name bound to the parameter at its position.
        private SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.Inner == null)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            // As OLE DB does, a command on a connection with a pending transaction must carry it.
            if (Connection.Pending != DbTransaction)
            {
                throw new InvalidOperationException("The command's transaction is not the connection's pending transaction.");
            }
            string sql = CommandText;
            if (CommandType == CommandType.StoredProcedure)
            {
                SqliteCommand saved = new SqliteCommand("select sql from queries where name = @name", Connection.Inner);
                saved.Parameters.AddWithValue("@name", CommandText);
                sql = (string)saved.ExecuteScalar();
                if (sql == null)
                {
                    throw new OleDbException("There is no saved query named '" + CommandText + "'.", null);
                }
            }
            sql = Regex.Replace(sql, @"\bdelete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            int n = 0;
            sql = Regex.Replace(sql, @"'[^']*'|\?", m => m.Value == "?" ? "@p" + n++ : m.Value);
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Inner);
            for (int i = 0; i < parameters.Count; i++)
            {
                SqliteParameter p = (SqliteParameter)((SqliteParameter)parameters[i]).Clone();
                p.ParameterName = "@p" + i;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteScalar();
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ToSqlite().ExecuteReader(behavior);
        }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null)
            {
                RowUpdating(this, value);
            }
        }
    }

    public class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            DataAdapter = adapter;
        }

        // Without the column's type from the schema, SQLite gets the values as text and the
        // update fails with FormatException.
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
            parameter.DbType = (DbType)row[SchemaTableColumn.ProviderType];
        }

        protected override string GetParameterName(int parameterOrdinal) { return "p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?"; }

        private void Handler(object sender, RowUpdatingEventArgs e) { RowUpdatingHandler(e); }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            OleDbDataAdapter a = (OleDbDataAdapter)adapter;
            if (a == DataAdapter)
            {
                a.RowUpdating -= Handler;
            }
            else
            {
                a.RowUpdating += Handler;
            }
        }
    }
}
