using System;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{
		public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Equipment:
						return Equipment;
					case SQLColumns.Description:
						return Description;
					case SQLColumns.Row_ID:
						return Row_ID;
					case SQLColumns.Row_Version:
						return Row_Version;

					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Equipment:
						return Equipment;
					case IndexedSQLColumns.Description:
						return Description;
					case IndexedSQLColumns.Row_ID:
						return Row_ID;

					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

		public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
		public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
		public static readonly Column Equipment = new Column("Equipment", Datatype.NVarchar, true, 0, 15);
		public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 35);
		public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
		public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
		}
	}
}
