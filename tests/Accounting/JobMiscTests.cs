using System.Collections;
using VelreLor.Accounting.Domain;
using Xunit;

namespace Backend.Tests.Accounting
{
	public class JobMiscTests
	{
		[Fact]
		public void CancelEditRestoresTheValuesFromBeginEdit_EndEditKeepsTheEdits()
		{
			var jm = new JobMisc { Job = "100", Vendor = "V1", Received = false };

			jm.BeginEdit();
			jm.Vendor = "V2";
			jm.Received = true;
			jm.CancelEdit();
			Assert.Equal("V1", jm.Vendor);
			Assert.False(jm.Received);

			jm.BeginEdit();
			jm.Vendor = "V3";
			jm.EndEdit();
			jm.CancelEdit();
			Assert.Equal("V3", jm.Vendor);

			// Data copied in during an edit is undone too, back to this object's own values.
			jm.BeginEdit();
			jm.CopyData(new JobMisc { Job = "200", Vendor = "V4" });
			jm.CancelEdit();
			Assert.Equal("100", jm.Job);
			Assert.Equal("V3", jm.Vendor);
		}

		[Fact]
		public void AttachmentsSplitIntoLinksAndNotesAndJoinBack()
		{
			var jm = new JobMisc();

			jm.Attachments = "a.pdf|b.doc||call the vendor";

			Assert.Equal("call the vendor", jm.Notes);
			Assert.Equal(new ArrayList { "a.pdf", "b.doc" }, jm.Links);
			Assert.Equal("a.pdf|b.doc||call the vendor", jm.Attachments);

			// A new record's empty field holds no notes and no links.
			jm.Attachments = "";
			Assert.Equal("", jm.Notes);
			Assert.Empty(jm.Links);
		}
	}
}
