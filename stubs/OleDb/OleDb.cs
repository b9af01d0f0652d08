// Stand-in for System.Data.OleDb with the Microsoft Jet OLE DB 4.0 provider, which Mono does not have.
// It holds only what GTDLog2's DataIO calls and hands the work on to SQLite through Mono.Data.Sqlite,
// on the file named by Data Source='...' in the connection string. The Jet dialect that DataIO writes
// is turned into SQLite's, and values come back typed as Jet returns them.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer, Boolean, VarWChar, Double }

    /// <summary>Binds by position: name, type and size are not needed by SQLite.</summary>
    public class OleDbParameter
    {
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> List = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            return Add(name, type, 0);
        }

        public OleDbParameter Add(string name, OleDbType type, int size)
        {
            OleDbParameter p = new OleDbParameter();
            List.Add(p);
            return p;
        }
    }

    public class OleDbConnection
    {
        internal SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>The password part is accepted and not acted on. A missing file fails, as with Jet.</summary>
        public void Open()
        {
            string file = Regex.Match(ConnectionString, @"Data Source='([^']*)'").Groups[1].Value;
            if (!File.Exists(file))
                throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            Inner = new SqliteConnection("Data Source=" + file + ";Version=3");
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null) Inner.Close();
            Inner = null;
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Prepare().ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return Prepare().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteDataReader r = Prepare().ExecuteReader())
                return r.Read() ? OleDbDataReader.AsJet(r, 0) : null;
        }

        private SqliteCommand Prepare()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            SqliteCommand c = Connection.Inner.CreateCommand();
            c.CommandText = Translate(CommandText);
            for (int i = 0; i < Parameters.List.Count; i++)
                c.Parameters.Add(new SqliteParameter("@p" + i, Parameters.List[i].Value ?? DBNull.Value));
            return c;
        }

        /// <summary>
        /// Jet SQL to SQLite: parameters by position, &amp; and + beside a text literal join text,
        /// LEFT(x, n), DELETE * FROM, TRUE/FALSE, and a number written straight before AND.
        /// </summary>
        internal static string Translate(string sql)
        {
            // Even pieces are code, odd pieces are 'text literals'.
            string[] parts = Regex.Split(sql, "('(?:[^']|'')*')");
            int param = 0;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < parts.Length; i++)
            {
                string s = parts[i];
                if (i % 2 == 0)
                {
                    s = Regex.Replace(s, @"\?|@\w+", m => "@p" + (param++));
                    s = s.Replace("&", "||");
                    if (i > 0) s = Regex.Replace(s, @"^\s*\+", "||");
                    if (i < parts.Length - 1) s = Regex.Replace(s, @"\+\s*$", "||");
                    s = Regex.Replace(s, @"\bLEFT\s*\(\s*([^,()]+?)\s*,\s*(\d+)\s*\)", "substr($1, 1, $2)", RegexOptions.IgnoreCase);
                    s = Regex.Replace(s, @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
                    s = Regex.Replace(s, @"\bTRUE\b", "1", RegexOptions.IgnoreCase);
                    s = Regex.Replace(s, @"\bFALSE\b", "0", RegexOptions.IgnoreCase);
                    s = Regex.Replace(s, @"(?<![\w.])(\d+)(AND)\b", "$1 $2", RegexOptions.IgnoreCase);
                }
                sb.Append(s);
            }
            return sb.ToString();
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;
        private readonly Dictionary<string, int> columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
            for (int i = 0; i < reader.FieldCount; i++)
                if (!columns.ContainsKey(reader.GetName(i))) columns[reader.GetName(i)] = i;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object this[string name]
        {
            get { return AsJet(reader, columns[name]); }
        }

        public void Close()
        {
            reader.Close();
        }

        /// <summary>INT and whole-number results as Int32, BIT as Boolean, DOUBLE as Double, NULL as DBNull.</summary>
        internal static object AsJet(SqliteDataReader r, int i)
        {
            object v = r.GetValue(i);
            if (v == null || v is DBNull) return DBNull.Value;
            string type = (r.GetDataTypeName(i) ?? "").ToUpperInvariant();
            if (type == "BIT") return Convert.ToBoolean(v);
            if (type == "DOUBLE") return Convert.ToDouble(v);
            if (v is long || v is short || v is byte) return Convert.ToInt32(v);
            return v;
        }
    }
}
