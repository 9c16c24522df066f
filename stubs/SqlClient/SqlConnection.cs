// Stand-in for System.Data.SqlClient.SqlConnection (SQL Server cannot be had here): the members
// this program calls, handing the work on to MySqlConnector against MariaDB.
using MySqlConnector;

namespace System.Data.SqlClient
{
	public class SqlConnection
	{
		internal readonly MySqlConnection Inner = new MySqlConnection();

		public SqlConnection() { }

		public SqlConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public string ConnectionString
		{
			get { return Inner.ConnectionString; }
			set { Inner.ConnectionString = value; }
		}

		internal bool IsOpen
		{
			get { return Inner.State == ConnectionState.Open; }
		}

		public void Open()
		{
			Inner.Open();
		}

		public void Close()
		{
			Inner.Close();
		}
	}
}
