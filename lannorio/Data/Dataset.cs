/*
 * Runs a named stored procedure and returns its result rows in a DataSet. RunProcedure reads the
 * appSettings key ConnectionString, takes a stored-procedure command from BuildQueryCommand, and
 * fills one table named by the caller.
 */
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace lannorio.Data {
	public class Dataset {
		protected SqlConnection Connection;

		// =================================================================
		// public methods//
		// =================================================================
		public DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName) {
			SqlConnection myConnection = new SqlConnection();
			myConnection.ConnectionString = ConfigurationSettings.AppSettings["ConnectionString"];

			DataSet objDataSet = new DataSet();
			myConnection.Open();
			SqlDataAdapter objAdapter = new SqlDataAdapter();

			// The command carries its own connection, built in BuildQueryCommand; Fill opens and
			// closes that connection itself when it finds it closed.
			objAdapter.SelectCommand = BuildQueryCommand(storedProcName, parameters);
			try {
				objAdapter.Fill(objDataSet, tableName);
			}
			finally {
				// Runs even when Fill throws, so myConnection is closed on failure.
				myConnection.Close();
			}

			return objDataSet;
		}
		
		// =================================================================
		// private methods//
		// =================================================================
		private SqlCommand BuildQueryCommand(string storedProcName, IDataParameter[] parameters) {
			SqlConnection myConnection = new SqlConnection();
			myConnection.ConnectionString = ConfigurationSettings.AppSettings["ConnectionString"];

			SqlCommand command = new SqlCommand(storedProcName, myConnection);
			command.CommandType = CommandType.StoredProcedure;

			// Each element is cast to SqlParameter, so another IDataParameter type throws
			// InvalidCastException; a null array throws NullReferenceException.
			foreach (SqlParameter parameter in parameters) {
				command.Parameters.Add(parameter);
			}

			return command;
		}
	}
}
