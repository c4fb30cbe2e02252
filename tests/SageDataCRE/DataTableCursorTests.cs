/*
 * Builds an in-memory DUES table and creates the internal DataTableCursor over it by reflection. A
 * Matches filter on DUE is set while the culture is en-GB. The two DUE values swap day and month,
 * so only row 1 coming back shows the filter did not confuse them under a day-first culture.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using Sage.Data.CRE.Transactional;
using Xunit;

namespace Backend.Tests.SageDataCRE
{
	// The cursor over an in-memory table (internal to Sage.Data.CRE) filters through a DataView.
	public class DataTableCursorTests
	{
		[Fact]
		public void DateFilterMatchesTheDateUnderABritishCulture()
		{
			var table = new DataTable("DUES");
			table.PrimaryKey = new[] { table.Columns.Add("ID", typeof(int)) };
			table.Columns.Add("DUE", typeof(DateTime));
			table.Rows.Add(1, new DateTime(2024, 3, 5));
			table.Rows.Add(2, new DateTime(2024, 5, 3));
			// The type is internal, so it is looked up in the assembly of DataProviderConstants;
			// null and the table are passed to its constructor.
			var cursor = (IDataCursor)Activator.CreateInstance(typeof(Sage.Data.CRE.DataProviderConstants).Assembly.GetType("Sage.Data.CRE.Transactional.DataTableCursor"), null, table);

			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("en-GB");
			try
			{
				// The filter addresses DUE by the field number from the cursor's schema, not by
				// column name.
				var due = new ValueFilter { _fieldNumber = cursor.RecordBuffer.FieldSchema.GetFieldNum("DUE"), _value = new DateTime(2024, 3, 5), _compareOperator = FilterCompareOperator.Matches };
				((IDataFilter)cursor).SetFilter(new ArrayList { due }, false);
			}
			finally
			{
				// The culture is restored before fetching; only the filter was set under en-GB.
				CultureInfo.CurrentCulture = culture;
			}

			Assert.True(cursor.FetchFirst());
			Assert.Equal(1, cursor.RecordBuffer["ID"]);
			// A second match would mean the day-and-month swap had also matched.
			Assert.False(cursor.FetchNext());
		}
	}
}
