/*
 * Pairs a table name with its table type string, both set by the constructor.
 */
namespace Sage.Data.CRE.Transactional
{
        internal struct TableSchemaInfo
		{
			public TableSchemaInfo(string name, string type)
			{
				TableName = name;
				TableType = type;
			}

			public string TableName;
			public string TableType;
		}
}
