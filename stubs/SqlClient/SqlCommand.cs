// Stand-in for System.Data.SqlClient.SqlCommand (SQL Server cannot be had here): the members this
// program calls, handing the work on to MySqlConnector against MariaDB and behaving for this
// program's calls as SQL Server would.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.SqlClient
{
	public class SqlCommand
	{
		private readonly string commandText;

		public SqlCommand(string cmdText, SqlConnection connection)
		{
			commandText = cmdText;
			Connection = connection;
		}

		public CommandType CommandType { get; set; } = CommandType.Text;
		public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();
		internal SqlConnection Connection { get; set; }

		public int ExecuteNonQuery()
		{
			var sent = new List<KeyValuePair<SqlParameter, MySqlParameter>>();
			using (MySqlCommand command = Build(sent))
			{
				int result = command.ExecuteNonQuery();
				Receive(sent);
				return result;
			}
		}

		// MariaDB's count(*) is a BIGINT where SQL Server's is an int.
		public object ExecuteScalar()
		{
			var sent = new List<KeyValuePair<SqlParameter, MySqlParameter>>();
			using (MySqlCommand command = Build(sent))
			{
				object result = command.ExecuteScalar();
				Receive(sent);
				if (result is long && (long)result >= int.MinValue && (long)result <= int.MaxValue)
					return (int)(long)result;
				return result;
			}
		}

		public SqlDataReader ExecuteReader()
		{
			return ExecuteReader(CommandBehavior.Default);
		}

		// The rows are read at once, so output values are set on return and, with
		// CloseConnection, the connection goes back even when the reader is never closed.
		public SqlDataReader ExecuteReader(CommandBehavior behavior)
		{
			var sent = new List<KeyValuePair<SqlParameter, MySqlParameter>>();
			var tables = new List<DataTable>();
			using (MySqlCommand command = Build(sent))
			using (MySqlDataReader reader = command.ExecuteReader())
			{
				do
				{
					if (reader.FieldCount == 0)
						continue;
					var table = new DataTable();
					for (int i = 0; i < reader.FieldCount; i++)
						table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
					var values = new object[reader.FieldCount];
					while (reader.Read())
					{
						reader.GetValues(values);
						table.Rows.Add(values);
					}
					tables.Add(table);
				} while (reader.NextResult());
			}
			Receive(sent);
			if ((behavior & CommandBehavior.CloseConnection) != 0)
				Connection.Close();
			if (tables.Count == 0)
				tables.Add(new DataTable());
			return new SqlDataReader(tables.ToArray());
		}

		private MySqlCommand Build(List<KeyValuePair<SqlParameter, MySqlParameter>> sent)
		{
			bool procedure = CommandType == CommandType.StoredProcedure;
			var command = new MySqlCommand(procedure ? commandText : ToMariaDb(commandText), Connection.Inner);
			command.CommandType = CommandType;
			foreach (SqlParameter parameter in Parameters.Items)
			{
				if (parameter.Direction == ParameterDirection.ReturnValue)
					continue;
				var inner = new MySqlParameter("@" + parameter.ParameterName.Trim().TrimStart('@'), parameter.SentValue());
				inner.Direction = parameter.Direction;
				command.Parameters.Add(inner);
				sent.Add(new KeyValuePair<SqlParameter, MySqlParameter>(parameter, inner));
			}
			return command;
		}

		// A procedure that returns no value gives 0 to a ReturnValue parameter, as SQL Server does.
		private void Receive(List<KeyValuePair<SqlParameter, MySqlParameter>> sent)
		{
			foreach (KeyValuePair<SqlParameter, MySqlParameter> pair in sent)
				if (pair.Key.Direction != ParameterDirection.Input)
					pair.Key.Receive(pair.Value.Value);
			foreach (SqlParameter parameter in Parameters.Items)
				if (parameter.Direction == ParameterDirection.ReturnValue)
					parameter.Value = 0;
		}

		// T-SQL "select top N ..." becomes "select ... limit N" at the end of that select; a limited
		// select under "in (...)" is wrapped in a derived table, which MariaDB requires.
		internal static string ToMariaDb(string sql)
		{
			MatchCollection tops = Regex.Matches(sql, @"select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
			for (int k = tops.Count - 1; k >= 0; k--)
			{
				Match top = tops[k];
				int end = top.Index + top.Length, depth = 0;
				while (end < sql.Length && depth >= 0)
				{
					if (sql[end] == '(') depth++;
					if (sql[end] == ')') depth--;
					if (depth >= 0) end++;
				}
				string select = "select " + sql.Substring(top.Index + top.Length, end - top.Index - top.Length) + " limit " + top.Groups[1].Value;
				if (Regex.IsMatch(sql.Substring(0, top.Index), @"\bin\s*\(\s*$", RegexOptions.IgnoreCase))
					select = "select * from (" + select + ") as top" + k;
				sql = sql.Substring(0, top.Index) + select + sql.Substring(end);
			}
			return sql;
		}
	}
}
