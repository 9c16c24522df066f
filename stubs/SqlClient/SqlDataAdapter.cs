// Stand-in for System.Data.SqlClient.SqlDataAdapter (SQL Server cannot be had here): fills a
// DataSet through the SqlCommand stand-in, opening a closed connection and closing it again.
namespace System.Data.SqlClient
{
	public class SqlDataAdapter
	{
		public SqlDataAdapter() { }

		public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
		{
			SelectCommand = new SqlCommand(selectCommandText, selectConnection);
		}

		public SqlCommand SelectCommand { get; set; }

		public int Fill(DataSet dataSet, string srcTable)
		{
			bool wasClosed = !SelectCommand.Connection.IsOpen;
			if (wasClosed)
				SelectCommand.Connection.Open();
			try
			{
				using (SqlDataReader reader = SelectCommand.ExecuteReader())
				{
					DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
					int before = table.Rows.Count;
					table.Load(reader);
					return table.Rows.Count - before;
				}
			}
			finally
			{
				if (wasClosed)
					SelectCommand.Connection.Close();
			}
		}
	}
}
