/*
 * Loads APM_MASTER__AP_CONTROLS_VIEW records from a Reader. One overload fills a given item from
 * the current row. The other two loop over every remaining row, building a new item per row,
 * setting its Database from the reader's transaction connection, and collecting it either keyed by
 * _Id or in read order.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
namespace Sage.ALLAREL.dbo
{
	public partial class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord, IPOCOCommon
	{
		public static void Read(Reader reader, APM_MASTER__AP_CONTROLS_VIEW item)
		{
			// The counter starts at zero, so the row is read from its first column; the caller
			// must already have advanced the reader.
			Int32 fieldCounter = 0;
			Read(reader, item, ref fieldCounter);
		}
		public static void Read(Reader reader, APM_MASTER__AP_CONTROLS_VIEW.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				Int32 fieldCounter = 0;
				APM_MASTER__AP_CONTROLS_VIEW item = new APM_MASTER__AP_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref fieldCounter);
				result.Add(item._Id, item);
			}
			// This is set only after every row has been added.
			result._Dirty = false;
		}
		public static void Read(Reader reader, List<APM_MASTER__AP_CONTROLS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				Int32 fieldCounter = 0;
				APM_MASTER__AP_CONTROLS_VIEW item = new APM_MASTER__AP_CONTROLS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref fieldCounter);
				orderedResult.Add(item);
			}
		}
		private static System.Object[] CastColumn(APM_MASTER__AP_CONTROLS_VIEW.IndexedSQLColumns column, System.Object[] values)
		{
			// The new list has the same values in the same order, so an empty input gives an empty
			// array.
			System.Collections.Generic.List<System.Object> castValues = new System.Collections.Generic.List<System.Object>(values.Length);
			foreach (System.Object value in values)
				castValues.Add(value);
			return castValues.ToArray();
		}
	}
}
