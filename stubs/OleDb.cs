// STAND-IN for the Access OLE DB provider (Microsoft.ACE.OLEDB.12.0) that System.Data.OleDb
// reaches on Windows. Neither exists here, so these classes, compiled into the program in place of
// System.Data's, open the interface file as a SQLite database through Microsoft.Data.Sqlite.
// Only the members that the program calls are here. The program's Access SQL runs as written:
// positional ? parameters are bound in order, #...# date and time literals become text and the
// bare column name Table is bracketed.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Date }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite = new SqliteConnection();

        /// <summary>
        /// Only Data Source, the interface file, is used; the provider's other keys are ignored.
        /// </summary>
        public string ConnectionString
        {
            get => Sqlite.ConnectionString;
            set
            {
                DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = value };
                Sqlite.ConnectionString = new SqliteConnectionStringBuilder { DataSource = (string)given["Data Source"], Mode = SqliteOpenMode.ReadWrite, Pooling = false }.ToString();
            }
        }

        public ConnectionState State => Sqlite.State;

        public void Open() => Sqlite.Open();

        public void Close() => Sqlite.Close();

        public void Dispose() => Sqlite.Dispose();
    }

    public class OleDbParameter
    {
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue( string parameterName, object value )
        {
            OleDbParameter parameter = new OleDbParameter { Value = value };
            Add( parameter );
            return parameter;
        }

        public OleDbParameter Add( string parameterName, OleDbType oleDbType ) => AddWithValue( parameterName, null );
    }

    public class OleDbCommand : IDisposable
    {
        private static readonly Regex AccessSql = new Regex( @"'[^']*'|#[^#]*#|\?|(?<![\[\w])Table(?![\]\w])" );

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand( string cmdText, OleDbConnection connection )
        {
            CommandText = cmdText;
            Connection = connection;
        }

        // A command holds nothing between calls: each call makes and runs its own SQLite command.
        public void Dispose()
        {
        }

        private SqliteCommand ToSqlite()
        {
            int position = 0;
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            command.CommandText = AccessSql.Replace( CommandText, match =>
            {
                switch ( match.Value[0] )
                {
                    case '\'': return match.Value;
                    case '#': return "'" + match.Value.Trim( '#' ) + "'";
                    case '?': return "@p" + position++;
                    default: return "[Table]";
                }
            } );
            for ( int i = 0; i < Parameters.Count; i++ )
            {
                command.Parameters.AddWithValue( "@p" + i, Parameters[i].Value ?? DBNull.Value );
            }
            return command;
        }

        // Sections reporting at the same time share one connection from several timer threads.
        public int ExecuteNonQuery()
        {
            lock ( Connection )
            {
                return ToSqlite().ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            lock ( Connection )
            {
                return new OleDbDataReader( ToSqlite().ExecuteReader() );
            }
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader Reader;

        internal OleDbDataReader( SqliteDataReader reader )
        {
            Reader = reader;
        }

        public bool IsClosed => Reader.IsClosed;
        public bool HasRows => Reader.HasRows;
        public bool Read() => Reader.Read();
        public bool IsDBNull( int ordinal ) => Reader.IsDBNull( ordinal );
        public short GetInt16( int ordinal ) => Reader.GetInt16( ordinal );
        public int GetInt32( int ordinal ) => Reader.GetInt32( ordinal );
        public string GetString( int ordinal ) => Reader.GetString( ordinal );
        public DataTable GetSchemaTable() => Reader.GetSchemaTable();
        public void Close() => Reader.Close();
    }
}
