/*
 * Pairs a table name with its field metadata, set once in the constructor. It exposes the
 * underlying KeyValuePair and also separate TableName and TableMetaData properties; the sequence
 * is kept as the reference given.
 */
using System.Collections.Generic;
using Sage.BISQL.Entities;

namespace Sage.BISQL.StoredProcedureDTOs
{
	public class TsTableMetaDataPair
	{
		private readonly KeyValuePair<string, IEnumerable<TsFieldMetaData>> _tableMetaDataPair;

		public TsTableMetaDataPair(string tableName, IEnumerable<TsFieldMetaData> metaData)
		{
			_tableMetaDataPair = new KeyValuePair<string, IEnumerable<TsFieldMetaData>>(tableName, metaData);
		}

		public IEnumerable<TsFieldMetaData> TableMetaData { get { return _tableMetaDataPair.Value; } }

		public KeyValuePair<string, IEnumerable<TsFieldMetaData>> TableMetaDataPair { get { return _tableMetaDataPair; } }

		public string TableName { get { return _tableMetaDataPair.Key; } }
	}
}
