using System;
using System.Linq;
using System.Reflection;
using Sage.Data.CRE.Transactional;
using Xunit;

namespace Backend.Tests.SageDataCRE
{
	// The dictionary cursors (internal to Sage.Data.CRE) present a definition type's [Field] members as their columns.
	public class DictionaryCursorTests
	{
		static readonly Assembly Cre = typeof(Sage.Data.CRE.DataProviderConstants).Assembly;

		// The file list a dictionary cursor rides over: only its FILE_ID column is read when the cursor opens.
		sealed class FileList : IFileManager
		{
			public readonly IDataRecordBuffer Buffer =
				(IDataRecordBuffer)Activator.CreateInstance(Cre.GetType("Sage.Data.CRE.Transactional.DataBuffer"), typeof(FileDef));
			public void Close() { }
			public IDataCursor Files { get { return null; } }
			public IDataRecordBuffer FileBuffer { get { return Buffer; } }
			public IVirtualDictionary Dictionary { get { return null; } }
		}

		[Fact]
		public void FieldDefinitionCursorHasTheDictionaryColumns()
		{
			var cursor = (IDataCursor)Activator.CreateInstance(Cre.GetType("Sage.Data.CRE.Transactional.FieldDefCursor"), null, new FileList());
			IDataFieldSchema schema = cursor.RecordBuffer.FieldSchema;

			string[] columns = Enumerable.Range(0, schema.FieldCount).Select(i => schema.GetFieldName(schema.GetFieldNumByOrdinal(i))).ToArray();
			Assert.Equal(49, columns.Length);
			Assert.Contains("FIELD_NAME", columns);
			Assert.Contains("NUMERIC_DECIMAL_PLACES", columns);
			Assert.Equal(typeof(bool), schema.GetFieldType(schema.GetFieldNum("NUMERIC_SIGNED")));
			Assert.Equal(new[] { "FILE_ID", "FIELD_ID" }, cursor.IndexSchema.GetIndexFieldNames(0));

			// A definition put in the buffer is read back by column name.
			cursor.RecordBuffer.GetType().GetProperty("InternalBufferObject").SetValue(cursor.RecordBuffer, new FieldDef { FieldID = 7, FieldName = "CUSTNAME" });
			Assert.Equal("CUSTNAME", cursor.RecordBuffer["FIELD_NAME"]);
			Assert.Equal(7, cursor.RecordBuffer["field_id"]);
		}
	}
}
