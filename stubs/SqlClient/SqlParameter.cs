// Stand-in for System.Data.SqlClient.SqlParameter and SqlParameterCollection (SQL Server cannot
// be had here): the members this program calls; SqlCommand hands them on to MySqlConnector.
using System.Collections.Generic;

namespace System.Data.SqlClient
{
	public class SqlParameter : IDataParameter
	{
		public SqlParameter(string parameterName, SqlDbType dbType, int size)
		{
			ParameterName = parameterName;
			SqlDbType = dbType;
			Size = size;
		}

		public SqlParameter(string parameterName, SqlDbType dbType) : this(parameterName, dbType, 0) { }

		public string ParameterName { get; set; }
		public SqlDbType SqlDbType { get; set; }
		public int Size { get; set; }
		public object Value { get; set; }
		public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

		DbType IDataParameter.DbType { get; set; }
		bool IDataParameter.IsNullable { get { return true; } }
		string IDataParameter.SourceColumn { get; set; }
		DataRowVersion IDataParameter.SourceVersion { get; set; }

		// SQL Server ignores a trailing space in a name and takes it with or without '@'.
		internal string Key
		{
			get { return ParameterName.Trim().TrimStart('@').ToLowerInvariant(); }
		}

		// The value as SQL Server's client sends it: strings cut to the parameter's size.
		internal object SentValue()
		{
			string text = Value as string;
			if (text != null && Size > 0 && text.Length > Size)
				return text.Substring(0, Size);
			return Value ?? DBNull.Value;
		}

		// An output value typed as SQL Server gives it for this parameter's SqlDbType.
		internal void Receive(object value)
		{
			if (value == null || value is DBNull) { Value = DBNull.Value; return; }
			switch (SqlDbType)
			{
				case SqlDbType.Int: Value = Convert.ToInt32(value); break;
				case SqlDbType.SmallInt: Value = Convert.ToInt16(value); break;
				case SqlDbType.BigInt: Value = Convert.ToInt64(value); break;
				case SqlDbType.Bit: Value = Convert.ToBoolean(value); break;
				case SqlDbType.Money:
				case SqlDbType.SmallMoney:
				case SqlDbType.Decimal: Value = Convert.ToDecimal(value); break;
				case SqlDbType.Float: Value = Convert.ToDouble(value); break;
				case SqlDbType.DateTime:
				case SqlDbType.SmallDateTime: Value = Convert.ToDateTime(value); break;
				default: Value = Convert.ToString(value); break;
			}
		}
	}

	public class SqlParameterCollection
	{
		internal readonly List<SqlParameter> Items = new List<SqlParameter>();

		public SqlParameter Add(SqlParameter value)
		{
			Items.Add(value);
			return value;
		}

		public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
		{
			return Add(new SqlParameter(parameterName, sqlDbType));
		}

		public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
		{
			return Add(new SqlParameter(parameterName, sqlDbType, size));
		}

		public SqlParameter this[string parameterName]
		{
			get
			{
				string key = parameterName.Trim().TrimStart('@').ToLowerInvariant();
				SqlParameter found = Items.Find(p => p.Key == key);
				if (found == null)
					throw new IndexOutOfRangeException("No parameter named " + parameterName);
				return found;
			}
		}
	}
}
