using System;
using System.Data;
using System.IO;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.AOF.Services;
using Xunit;

namespace Backend.Tests.AOFServices
{
    public class NotesAndAttachmentsTests
    {
        private class TestSession : ISession { }

        private static DataRow JobRow(string job)
        {
            DataTable jobs = new DataTable("Job");
            jobs.Columns.Add("Job", typeof(string));
            jobs.Columns.Add("Description", typeof(string));
            return jobs.Rows.Add(job, "Job " + job);
        }

        [Fact]
        public void NotesOfAnEntityAreReadAndANewNoteIsSavedForThatEntityOnly()
        {
            DataSet notes = new DataSet("JobNotes");
            DataTable table = notes.Tables.Add(NotesService.SqlNotesTableName);
            table.Columns.Add("Job", typeof(string));
            table.Columns.Add(NotesService.SqlNotesFldName, typeof(string));
            table.Columns.Add(NotesService.SqlNotesFldGuid, typeof(Guid));
            table.Rows.Add("J1", "first", Guid.NewGuid());
            table.Rows.Add("J2", "other job", Guid.NewGuid());
            SageEntityService.DefineOperation("JobNotes_Get", "JobNotes", notes, null, null);

            NotesService service = new NotesService("JobNotes_Get", new TestSession());
            DataRow job = JobRow("J1");
            DataSet read = service.GetNotes(job);
            Assert.Equal(1, NotesService.GetNumberOfNotes(read));

            NotesService.AddNewNote(false, job, read.Tables[0], "second");
            service.UpdateNotes(job, read);

            DataSet again = service.GetNotes(job);
            Assert.Equal(2, NotesService.GetNumberOfNotes(again));
            Assert.Equal(Guid.Empty, again.Tables[0].Select("Notes = 'second'")[0][NotesService.SqlNotesFldGuid]);
            Assert.Equal(1, NotesService.GetNumberOfNotes(service.GetNotes(JobRow("J2"))));
            Assert.Throws<ArgumentException>(() => NotesService.ValidateNotesDataSet(new DataSet()));
        }

        [Fact]
        public void PervasiveAttachmentsSplitIntoRowsWithFileFactsAndSaveBackAsOneField()
        {
            string dir = Path.Combine(Path.GetTempPath(), "att" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt"), c = Path.Combine(dir, "c.txt");
                foreach (string f in new[] { a, b, c })
                    File.WriteAllText(f, "x");

                DataSet stored = new DataSet("JobAttachments");
                DataTable table = stored.Tables.Add("Attachments_Pervasive");
                table.Columns.Add("Job", typeof(string));
                table.Columns.Add(AttachmentsService.SqlAttachmentsFldLocation, typeof(string));
                table.PrimaryKey = new[] { table.Columns["Job"] };
                table.Rows.Add("J1", a + "|" + b);
                SageEntityService.DefineOperation("JobAttachments_Get", "JobAttachments", stored,
                    new PervasiveAttachmentsBuilder(), new PervasiveAttachmentsUpdater());

                AttachmentsService service = new AttachmentsService("JobAttachments_Get", new TestSession());
                DataRow job = JobRow("J1");
                DataSet read = service.GetAttachments(job);
                Assert.Equal(2, AttachmentsService.GetNumberOfAttachments(read));
                Assert.Equal("b.txt", read.Tables[0].Rows[1][AttachmentsService.SqlAttachmentsFldName]);

                read.Tables[0].Rows[0].Delete();
                DataRow added = read.Tables[0].NewRow();
                added["Job"] = "J1";
                added[AttachmentsService.SqlAttachmentsFldLocation] = c;
                added[AttachmentsService.SqlAttachmentsFldName] = "c.txt";
                added[AttachmentsService.SqlAttachmentsFileModifiedTime] = DateTime.Now;
                read.Tables[0].Rows.Add(added);
                service.UpdateAttachments(job, read, false);

                DataSet again = new SageEntityService(null).GetEntity("JobAttachments", "JobAttachments_Get", null, null, false, false, true, false, null);
                Assert.Equal(b + "|" + c, again.Tables[0].Rows[0][AttachmentsService.SqlAttachmentsFldLocation]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
