// Stand-in for Oracle's client (Oracle.DataAccess) and its database, which can't be had here:
// each call is handed on to SQLite (Mono.Data.Sqlite) on the file that the connection string names.
using System.Data;
using Mono.Data.Sqlite;

namespace Oracle.DataAccess.Client
{
	public class OracleConnection
	{
		internal SqliteConnection cnn;
		public OracleConnection(string strConnect) { cnn = new SqliteConnection(strConnect); }
		public void Open() { cnn.Open(); }
	}

	public class OracleParameterCollection
	{
		internal SqliteParameterCollection prm;
		/// <summary>
		/// Binds by name through a ':' prefix, whereas Oracle's client binds by position unless
		/// BindByName is set.
		/// </summary>
		public void Add(string strName, object objValue) { prm.AddWithValue(":" + strName, objValue); }
	}

	public class OracleCommand
	{
		internal SqliteCommand cmd = new SqliteCommand();
		public string CommandText { get { return cmd.CommandText; } set { cmd.CommandText = value; } }
		public OracleConnection Connection { get; set; }
		public OracleParameterCollection Parameters { get { return new OracleParameterCollection { prm = cmd.Parameters }; } }
		internal SqliteCommand Prepared() { cmd.Connection = Connection.cnn; return cmd; }
		public OracleDataReader ExecuteReader() { return new OracleDataReader { rdr = Prepared().ExecuteReader() }; }
		public void Dispose() { cmd.Dispose(); }
	}

	public class OracleDataReader
	{
		internal SqliteDataReader rdr;
		public bool Read() { return rdr.Read(); }
		public object this[int i] { get { return rdr[i]; } }
		public void Close() { rdr.Close(); }
	}

	public class OracleDataAdapter
	{
		OracleCommand objCmd;
		public OracleDataAdapter(OracleCommand objCommand) { objCmd = objCommand; }
		public int Fill(DataTable objTable) { return new SqliteDataAdapter(objCmd.Prepared()).Fill(objTable); }
	}
}
