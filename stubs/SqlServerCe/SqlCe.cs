// STAND-IN for SQL Server Compact (System.Data.SqlServerCe), which runs on Windows only.
// Only the members that EVVOLIN calls; every call is handed to SQLite through Mono.Data.Sqlite.
// "Data Source=" in the connection string names the database file. A unique or primary key
// violation raises SqlCeException with NativeError 25016, as SQL Server Compact does.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection baglanti;
        // Readers the callers leave open: closed with the connection, so the file is not kept locked.
        internal readonly List<IDisposable> acik = new List<IDisposable>();

        public SqlCeConnection(string conString)
        {
            baglanti = new SqliteConnection(conString);
        }

        public void Open()
        {
            baglanti.Open();
        }

        public void Close()
        {
            foreach (IDisposable d in acik)
                d.Dispose();
            acik.Clear();
            baglanti.Close();
        }

        public void Dispose()
        {
            Close();
            baglanti.Dispose();
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand komut;
        private readonly SqlCeConnection baglanti;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            baglanti = connection;
            komut = new SqliteCommand(commandText, connection.baglanti);
        }

        public SqlCeParameterCollection Parameters
        {
            get { return new SqlCeParameterCollection(komut.Parameters); }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return komut.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e);
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            try
            {
                SqlCeDataReader r = new SqlCeDataReader(komut.ExecuteReader());
                baglanti.acik.Add(r);
                return r;
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e);
            }
        }

        public void Dispose()
        {
            komut.Dispose();
        }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection parametreler;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            parametreler = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            parametreler.AddWithValue(parameterName, value);
        }
    }

    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader okuyucu;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            okuyucu = reader;
        }

        public bool Read()
        {
            return okuyucu.Read();
        }

        public object this[int i]
        {
            get { return okuyucu[i]; }
        }

        public void Dispose()
        {
            okuyucu.Dispose();
        }
    }

    public class SqlCeException : Exception
    {
        public SqlCeException(SqliteException e)
            : base(e.Message, e)
        {
            // Any SQLite message containing "UNIQUE" becomes 25016, but every other failure keeps
            // SQLite's own error code. Real SQL Server Compact reports its own engine error
            // numbers in NativeError, so code that checks for any other native error will not
            // match here.
            NativeError = e.Message.Contains("UNIQUE") ? 25016 : (int)e.ErrorCode;
        }

        public int NativeError { get; private set; }
    }
}
