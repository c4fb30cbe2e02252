using System.Collections.Generic;
using System.Linq;
using Sage.SQL;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
namespace Sage.ALLAREL.dbo {
	/// <summary>
	/// This is the base-class container for the [GLM_MASTER__DERIVED_FLDS__FS_VIEW] table. Do not modify this file.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		public static void Read(Sage.SQL.Reader reader, Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW item) {
			int index = 0;
			Read(reader, item, ref index);
		}

		public static void Read(Sage.SQL.Reader reader, Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKeyContainer result) {
			while (reader.Read()) {
				int index = 0;
				Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW value = new GLM_MASTER__DERIVED_FLDS__FS_VIEW();
				value.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, value, ref index);
				result.Add((Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW.PrimaryKey)value._Id, value);
			}
			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW> orderedResult) {
			while (reader.Read()) {
				int index = 0;
				Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW value = new GLM_MASTER__DERIVED_FLDS__FS_VIEW();
				value.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, value, ref index);
				orderedResult.Add(value);
			}
		}

		private static object[] CastColumn(GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns column, object[] values) {
			List<object> result = new List<object>(values.Length);
			foreach (object value in values) {
				result.Add(value);
			}
			return result.ToArray();
		}
	}
}
