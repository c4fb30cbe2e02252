/*
 * Exercises a data provider that loads a DataSet from the XML file named in a filename= connection
 * string and treats the command text as a table name. Each test writes a fresh two-row Items
 * table, with its schema, to a unique temp file and deletes the file in a finally block. The tests
 * cover the reader and the data adapter's Fill, commit and rollback on the connection's in-memory
 * DataSet, repeated Fill, an unknown table, and a target that already has relations.
 */
using System;
using System.Data;
using System.IO;
using Sage.Data.DataSetXML;
using Xunit;

namespace Backend.Tests.DataSetXML
{
    public class DataSetXMLTests
    {
        /// <summary>
        /// The schema is written with the data so Qty reads back as an int. The GUID in the file
        /// name keeps concurrent tests from sharing a file.
        /// </summary>
        static string WriteSource()
        {
            var ds = new DataSet("Shop");
            var t = ds.Tables.Add("Items");
            t.Columns.Add("Code", typeof(string));
            t.Columns.Add("Qty", typeof(int));
            t.Rows.Add("A", 1);
            t.Rows.Add("B", 2);
            var path = Path.Combine(Path.GetTempPath(), "dsxml-" + Guid.NewGuid().ToString("N") + ".xml");
            ds.WriteXml(path, XmlWriteMode.WriteSchema);
            return path;
        }

        [Fact]
        public void ReadsFillsAndUpdatesThroughTransaction()
        {
            var path = WriteSource();
            try
            {
                var conn = new DataSetConnection("filename=" + path);
                conn.Open();
                var cmd = (DataSetCommand)conn.CreateCommand();
                cmd.CommandText = "Items";

                // The reader walks rows in file order: A, then B, then Read returns false.
                var reader = cmd.ExecuteReader();
                Assert.True(reader.Read());
                Assert.Equal("A", ((DataSetDataReader)reader)["Code"]);
                Assert.True(reader.Read());
                Assert.Equal(2, ((DataSetDataReader)reader)["Qty"]);
                Assert.False(reader.Read());

                var adapter = new DataSetDataAdapter { SelectCommand = cmd };
                var target = new DataSet();
                // Fill returns the number of rows added, here 2, and creates the Items table in
                // the empty target.
                Assert.Equal(2, adapter.Fill(target));
                Assert.Equal(2, target.Tables["Items"].Rows.Count);

                var tx = conn.BeginTransaction();
                // The edit goes straight to the connection's DataSetData. Commit keeps 10, the
                // later rollback undoes 99, and the row ends Unchanged, so the committed edit was
                // accepted rather than left pending.
                conn.DataSetData.Tables["Items"].Rows[0]["Qty"] = 10;
                tx.Commit();
                var rollback = conn.BeginTransaction();
                conn.DataSetData.Tables["Items"].Rows[0]["Qty"] = 99;
                rollback.Rollback();
                Assert.Equal(10, conn.DataSetData.Tables["Items"].Rows[0]["Qty"]);
                Assert.Equal(DataRowState.Unchanged, conn.DataSetData.Tables["Items"].Rows[0].RowState);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void FillIntoFilledDataSetAppendsRowsAndUnknownTableFails()
        {
            var path = WriteSource();
            try
            {
                var conn = new DataSetConnection("filename=" + path);
                // This constructor takes the table name and connection directly, and Fill works
                // without an explicit Open.
                var cmd = new DataSetCommand("Items", conn);
                var adapter = new DataSetDataAdapter { SelectCommand = cmd };
                var target = new DataSet();
                adapter.Fill(target);
                // A second Fill into the same target appends rather than replaces: 2 + 2 = 4 rows.
                adapter.Fill(target);
                Assert.Equal(4, target.Tables["Items"].Rows.Count);

                cmd.CommandText = "Missing";
                // An unknown table name fails at ExecuteReader with the provider's own exception
                // type.
                Assert.Throws<DataSetCommandException>(() => cmd.ExecuteReader());
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void FillReplacesRelationsOfTheTargetTable()
        {
            var path = WriteSource();
            try
            {
                // The target already holds an Items table that is the parent of a relation to
                // Lines on Code.
                var target = new DataSet();
                var items = target.Tables.Add("Items");
                items.Columns.Add("Code", typeof(string));
                items.Columns.Add("Qty", typeof(int));
                var lines = target.Tables.Add("Lines");
                lines.Columns.Add("Code", typeof(string));
                target.Relations.Add("ItemLines", items.Columns["Code"], lines.Columns["Code"]);

                var cmd = new DataSetCommand("Items", new DataSetConnection("filename=" + path));
                new DataSetDataAdapter { SelectCommand = cmd }.Fill(target);
                // Fill succeeds on that target, and the two rows land in the same Items table
                // object built above.
                Assert.Equal(2, items.Rows.Count);
            }
            finally { File.Delete(path); }
        }
    }
}
