/*
 * Runs stored procedures that return one value, and answers whether a field's metadata marks it as
 * formatted. Procedures run against the accounting provider when an accounting connection exists
 * and against the system provider otherwise. The ConnectionManager given to the constructor
 * decides both the provider and which metadata is searched. The nested classes hold the parameter,
 * type and procedure names that subclasses such as SectionImpl pass in.
 */
using System.Data;
using Sage.Data.AOF;
using Sage.Data.Common;
using Sage.Data.CRE;
using Sage.Data.MetaData;

namespace Sage.Business.CRE
{
	internal class StoredProcBase
	{
		private ConnectionManager _connectionManager;
		private MetaDataLoader _loader;	

		/// <summary>
		/// Leaves both fields null, so metadata lookups and execute calls need the other
		/// constructor.
		/// </summary>
		protected StoredProcBase()
		{ }

		internal StoredProcBase(ConnectionManager connectionManager)
		{
			_connectionManager = connectionManager;
			_loader = new MetaDataLoader();
		}

		/// <summary>
		/// Searches accounting metadata first when that connection exists, then system metadata
		/// when the field was not found, so a field defined in both resolves to the accounting one.
		/// </summary>
		protected IDataField GetMetaField(string tableName, string fieldName)
		{
			IDataField metaField = null;
			IMetaDataTable metaTable = null;

			if (_connectionManager.AccountingConnectionExists)
			{
				metaTable = _loader.GetMetaData(tableName, MetaDataLoader.ConnectionType.Accounting);
				metaField = metaTable[fieldName];
			}
			if (metaField == null)
			{
				metaTable = _loader.GetMetaData(tableName, MetaDataLoader.ConnectionType.System);
				metaField = metaTable[fieldName];
			}

			return metaField;
		}

		/// <summary>
		/// Testing AccountingConnectionExists may itself build the accounting accessor.
		/// </summary>
		private IDataAccessProvider GetActiveProvider()
		{
			if(!_connectionManager.AccountingConnectionExists)
			{
				return _connectionManager.SystemAccessor.Provider;
			}

			return _connectionManager.AccountingAccessor.Provider;
		}

		/// <summary>
		/// Names and values pair by index, so paramValues needs at least as many entries as
		/// paramNames. The connection must create a tsDbCommand or the cast fails. The connection
		/// is released in the finally block even when execution throws.
		/// </summary>
		internal object ExecuteScalar(string spName, string[] paramNames, object[] paramValues)
		{
			IDataAccessProvider provider = GetActiveProvider();

			IDbConnection conn = provider.GetConnection();
			tsDbCommand command = (tsDbCommand)conn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = spName;

			for(int i = 0; i < paramNames.Length; i++)
			{
				command.Parameters.Add(new tsDbDataParameter(paramNames[i], paramValues[i]));
			}

			object result = null;
			try
			{
				result = command.ExecuteScalar();
			}
			finally
			{
				provider.ReleaseConnection(conn);
			}

			return result;
		}

		/// <summary>
		/// Works like the overload above, but sends no parameters.
		/// </summary>
		internal object ExecuteScalar(string spName)
		{
			IDataAccessProvider provider = GetActiveProvider();

			IDbConnection conn = provider.GetConnection();
			tsDbCommand command = (tsDbCommand) conn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = spName;

			object result = null;
			try
			{
				result = command.ExecuteScalar();
			}
			finally
			{
				provider.ReleaseConnection(conn);
			}

			return result;
		}

		/// <summary>
		/// A field missing from both metadata sources counts as not formatted.
		/// </summary>
		protected bool IsFormatted(string tableName, string fieldName)
		{
			IDataField field = GetMetaField(tableName, fieldName);
			return (field != null && field.Formatted);
		}

		#region Types

		internal class ParamNames
		{
			internal static readonly string TableName = "@TableName";
			internal static readonly string FieldName = "@FieldName";
			internal static readonly string FieldCode = "@FieldCode";
			internal static readonly string SectionNumber = "@SectionNumber";
			internal static readonly string Text = "@Text";
			internal static readonly string Section = "@Section";
			internal static readonly string Delay = "@Delay";
		}

		protected class FieldTypes
		{
			internal static readonly string Phone = "X_PHONE";
		}

		internal class StoredProcs
		{
			internal static readonly string FormatTextByCode = "sp_getFormattedTextByFieldCode";
			internal static readonly string UnformatTextByCode = "sp_getUnformattedTextByFieldCode";
			internal static readonly string FormatText = "sp_getFormattedText";
			internal static readonly string FormatTextWithSection = "sp_getFormattedTextBySection";
			internal static readonly string UnformatText = "sp_getUnformattedText";
			internal static readonly string GetSection = "sp_getSection";
			internal static readonly string GetSectionCount = "sp_getSectionCount";
			internal static readonly string DelayCacheFlush = "sp_DelayCacheFlush";
			internal static readonly string FlushCache = "sp_FlushCache";
			internal static readonly string GetSectionByFieldCodeAndSectionNumber =
				"sp_getSectionByFieldCodeAndSectionNumber";
		}

		#endregion
	}
}
