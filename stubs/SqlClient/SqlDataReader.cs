// Stand-in for System.Data.SqlClient.SqlDataReader (SQL Server cannot be had here): the rows a
// command returned, read through as SQL Server's reader is, enumerable for DataBind.
using System.Collections;
using System.Data.Common;

namespace System.Data.SqlClient
{
	/// <summary>
	/// Always -1 in this stub; SQL Server's reader reports the rows changed by INSERT, UPDATE or
	/// DELETE statements and gives -1 only when none ran.
	/// </summary>
	public class SqlDataReader : DbDataReader
	{
		private readonly DataTableReader rows;

		internal SqlDataReader(DataTable[] tables)
		{
			rows = new DataTableReader(tables);
		}

		public override bool Read() { return rows.Read(); }
		public override bool NextResult() { return rows.NextResult(); }
		/// <summary>
		/// Closes only the rows here; SQL Server's reader also closes its connection when the
		/// command ran with CommandBehavior.CloseConnection.
		/// </summary>
		public override void Close() { rows.Close(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		public override int Depth { get { return 0; } }
		public override int FieldCount { get { return rows.FieldCount; } }
		public override bool HasRows { get { return rows.HasRows; } }
		public override bool IsClosed { get { return rows.IsClosed; } }
		public override int RecordsAffected { get { return -1; } }
		public override object this[int ordinal] { get { return rows[ordinal]; } }
		public override object this[string name] { get { return rows[name]; } }
		public override string GetName(int ordinal) { return rows.GetName(ordinal); }
		public override int GetOrdinal(string name) { return rows.GetOrdinal(name); }
		public override Type GetFieldType(int ordinal) { return rows.GetFieldType(ordinal); }
		public override string GetDataTypeName(int ordinal) { return rows.GetDataTypeName(ordinal); }
		public override DataTable GetSchemaTable() { return rows.GetSchemaTable(); }
		public override object GetValue(int ordinal) { return rows.GetValue(ordinal); }
		public override int GetValues(object[] values) { return rows.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return rows.IsDBNull(ordinal); }
		public override bool GetBoolean(int ordinal) { return rows.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return rows.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long offset, byte[] buffer, int index, int length) { return rows.GetBytes(ordinal, offset, buffer, index, length); }
		public override char GetChar(int ordinal) { return rows.GetChar(ordinal); }
		public override long GetChars(int ordinal, long offset, char[] buffer, int index, int length) { return rows.GetChars(ordinal, offset, buffer, index, length); }
		public override DateTime GetDateTime(int ordinal) { return rows.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return rows.GetDecimal(ordinal); }
		public override double GetDouble(int ordinal) { return rows.GetDouble(ordinal); }
		public override float GetFloat(int ordinal) { return rows.GetFloat(ordinal); }
		public override Guid GetGuid(int ordinal) { return rows.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return rows.GetInt16(ordinal); }
		public override int GetInt32(int ordinal) { return rows.GetInt32(ordinal); }
		public override long GetInt64(int ordinal) { return rows.GetInt64(ordinal); }
		public override string GetString(int ordinal) { return rows.GetString(ordinal); }
	}
}
