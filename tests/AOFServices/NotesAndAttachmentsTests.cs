/*
 * Exercises the notes and attachments services against a store reached through a session that
 * holds no values. Each test first writes rows through SageEntityService. It then reads them back
 * through the service for one job row built by JobRow, changes them, saves, and reads again. The
 * checks therefore cover both the per-job read and the write path. The attachments test writes
 * real files into a fresh temp folder so the stored paths point at existing files, and the finally
 * block removes that folder even when an assertion fails.
 */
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
        /// <summary>
        /// Builds a one-row Job table standing in for the parent entity. The services are handed
        /// only this row, so its Job value is what tells one job's rows from another's. For "J1"
        /// the row is ("J1", "Job J1").
        /// </summary>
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
            SageEntityService store = new SageEntityService(new TestSession());
            // The notes table is read empty through the store, one note each is added for J1 and
            // J2, and both are written in a single update. Positional values follow the table's
            // column order: job, text, then a guid.
            DataSet notes = store.GetEntity("JobNotes", "JobNotes_Get", false);
            notes.Tables[NotesService.SqlNotesTableName].Rows.Add("J1", "first", Guid.NewGuid());
            notes.Tables[NotesService.SqlNotesTableName].Rows.Add("J2", "other job", Guid.NewGuid());
            store.UpdateEntity(notes);

            NotesService service = new NotesService("JobNotes_Get", new TestSession());
            DataRow job = JobRow("J1");
            DataSet read = service.GetNotes(job);
            // Only J1's note comes back although two were stored, which shows the read is limited
            // to the given job.
            Assert.Equal(1, NotesService.GetNumberOfNotes(read));

            // AddNewNote only changes the read table; UpdateNotes with the same job row is what
            // carries the note to the store.
            NotesService.AddNewNote(false, job, read.Tables[0], "second");
            service.UpdateNotes(job, read);

            DataSet again = service.GetNotes(job);
            Assert.Equal(2, NotesService.GetNumberOfNotes(again));
            // The new note was given no guid here, and its guid column reads back as Guid.Empty.
            Assert.Equal(Guid.Empty, again.Tables[0].Select("Notes = 'second'")[0][NotesService.SqlNotesFldGuid]);
            // J2's single note is untouched by J1's save, and a DataSet without the notes table is
            // refused with ArgumentException.
            Assert.Equal(1, NotesService.GetNumberOfNotes(service.GetNotes(JobRow("J2"))));
            Assert.Throws<ArgumentException>(() => NotesService.ValidateNotesDataSet(new DataSet()));
        }

        [Fact]
        public void PervasiveAttachmentsSplitIntoRowsWithFileFactsAndSaveBackAsOneField()
        {
            // A unique folder name per run keeps repeated or parallel runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "att" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt"), c = Path.Combine(dir, "c.txt");
                foreach (string f in new[] { a, b, c })
                    File.WriteAllText(f, "x");

                // The job's attachments as Pervasive keeps them: one field, without the builder and updater.
                SageEntityService store = new SageEntityService(new TestSession());
                DataSet stored = store.GetEntity("JobAttachments", "JobAttachments_Get", null, null, false, false, true, false, null);
                // J1's two paths are stored in one field joined by '|'.
                stored.Tables[0].Rows.Add("J1", a + "|" + b);
                store.UpdateEntity(stored, null, null, true);

                AttachmentsService service = new AttachmentsService("JobAttachments_Get", new TestSession());
                DataRow job = JobRow("J1");
                DataSet read = service.GetAttachments(job);
                // Reading splits that field into one row per path, in stored order, and the name
                // column holds the bare file name, so row 1 reads "b.txt".
                Assert.Equal(2, AttachmentsService.GetNumberOfAttachments(read));
                Assert.Equal("b.txt", read.Tables[0].Rows[1][AttachmentsService.SqlAttachmentsFldName]);

                read.Tables[0].Rows[0].Delete();
                DataRow added = read.Tables[0].NewRow();
                added["Job"] = "J1";
                added[AttachmentsService.SqlAttachmentsFldLocation] = c;
                added[AttachmentsService.SqlAttachmentsFldName] = "c.txt";
                added[AttachmentsService.SqlAttachmentsFileModifiedTime] = DateTime.Now;
                read.Tables[0].Rows.Add(added);
                // Deleting a's row and adding c's leaves b and c in the table before the save.
                service.UpdateAttachments(job, read, false);

                DataSet again = store.GetEntity("JobAttachments", "JobAttachments_Get", null, null, false, false, true, false, null);
                // After the save the store again holds one field, with the remaining paths joined
                // in row order: b then c.
                Assert.Equal(b + "|" + c, again.Tables[0].Rows[0][AttachmentsService.SqlAttachmentsFldLocation]);
            }
            finally
            {
                // A recursive delete removes the three files along with the folder.
                Directory.Delete(dir, true);
            }
        }
    }
}
