/*
 * Builds the internal record and header cursors by reflection over mocked virtual records and
 * headers, then checks that each cursor, once closed, reports the Closed state and refuses to
 * fetch with InvalidOperationException.
 */
using System;
using Moq;
using Sage.Data.CRE.Transactional;
using Xunit;

namespace Backend.Tests.SageDataCRE
{
	// The cursors over a data file's record and header tables (internal to Sage.Data.CRE).
	public class IOCursorTests
	{
		static IDataCursor Create(string name, Type source, object vrec)
		{
			Type type = typeof(Sage.Data.CRE.DataProviderConstants).Assembly.GetType("Sage.Data.CRE.Transactional." + name);
			// Looks the cursor type up by name in the assembly holding DataProviderConstants and
			// calls its constructor taking a connection and the given source type, passing a null
			// connection.
			return (IDataCursor)type.GetConstructor(new[] { typeof(IDataConnection), source }).Invoke(new[] { null, vrec });
		}

		[Fact]
		public void ClosedCursorIsClosedNotBroken()
		{
			var dictionary = new Mock<IVirtualDictionary>();
			// Both cursors get sources whose Dictionary is this mock, which answers an empty
			// RecordDef for any record number and an empty FileDef.
			dictionary.Setup(d => d.GetRecordDef(It.IsAny<int>())).Returns(new RecordDef());
			dictionary.Setup(d => d.GetFileDef()).Returns(new FileDef());
			var record = new Mock<IVirtualRecord>();
			record.Setup(r => r.Dictionary).Returns(dictionary.Object);
			var header = new Mock<IVirtualHeader>();
			header.Setup(h => h.Dictionary).Returns(dictionary.Object);

			foreach (IDataCursor cursor in new[] { Create("IORecordCursor", typeof(IVirtualRecord), record.Object), Create("IOHeaderCursor", typeof(IVirtualHeader), header.Object) })
			{
				cursor.Close();
				Assert.Equal(CursorState.Closed, cursor.State);
				Assert.Throws<InvalidOperationException>(() => cursor.FetchNext());
			}
		}
	}
}
