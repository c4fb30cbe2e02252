/*
 * Each test writes CSV and schema files into a temporary folder, points a CSVConnection at them
 * through a connection string of filename, selfdefined and an optional schema, and runs command
 * text through the connection's commands. Results come back through CSVDataReader indexers,
 * ExecuteScalar, ExecuteNonQuery, or a CSVDataAdapter that fills and updates a DataSet. Between
 * them the tests pin down quoting, comment and blank lines, header validation, WHERE filtering and
 * insert-on-update.
 */
using System;
using System.Data;
using System.IO;
using Sage.Data.CSV;
using Xunit;

namespace Backend.Tests.SageDataCSV
{
    public class CSVProviderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder; the N
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));

        public CSVProviderTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Recursive, so the files that Write created go along with the folder.
            Directory.Delete(_dir, true);
        }

        string Write(string name, string text)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The cast exposes CSVDataReader's string indexer, which the tests read columns through.
        /// </summary>
        CSVDataReader Run(CSVConnection conn, string commandText)
        {
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = commandText;
            return (CSVDataReader)cmd.ExecuteReader();
        }

        [Fact]
        public void ReadsTableNamesFieldDefinitionsAndRowsThroughTheReader()
        {
            string schema = Write("people.sch", "; columns\nName,City,Amount\n");
            // Holds a leading comment line, a quoted field containing a comma, a blank line and a
            // doubled quote in "2""5".
            string data = Write("people.csv", "; first row\n\"Smith, J\",Boston,10\n\nJones,Austin,\"2\"\"5\"\n");
            var conn = new CSVConnection();
            conn.ConnectionString = "filename=" + data + ";selfdefined=true;schema=" + schema;

            // The reader answers through its indexers (its typed getters and Dispose are not implemented).
            var names = Run(conn, "SP_GETDATATABLENAMES");
            Assert.True(names.Read());
            Assert.Equal("CSV_File", ((IDataRecord)names)[0]);
            Assert.False(names.Read());

            var defs = Run(conn, "sp_GetFieldDefinitions");
            Assert.True(defs.Read());
            Assert.Equal("Name", defs["Name"]);
            Assert.Equal("string", defs["DataType"]);

            var rows = Run(conn, "SELECT * FROM CSV_File");
            Assert.True(rows.Read());
            Assert.Equal("Smith, J", rows["Name"]);
            // The comment line before the first row comes back in that row's Comments column,
            // newline included.
            Assert.Equal("; first row\n", rows["Comments"]);
            // The blank line yields no row, so the second Read lands on Jones, whose "2""5"
            // unquotes to 2"5.
            Assert.True(rows.Read());
            Assert.Equal("2\"5", rows["Amount"]);
            Assert.False(rows.Read());
        }

        [Fact]
        public void HeaderLineWithAnEmptyColumnNameIsRejected()
        {
            // The empty second header name makes even a table-name listing throw.
            string data = Write("bad.csv", "Name,,Amount\nSmith,Boston,10\n");
            var conn = new CSVConnection();
            conn.ConnectionString = "filename=" + data + ";selfdefined=true";

            var ex = Assert.Throws<CSVCommandException>(() => Run(conn, "SP_GETDATATABLENAMES"));
            Assert.Contains("Invalid Column Name", ex.Message);
        }

        [Fact]
        public void UpdateKeepsQuotedCellsAndSelectFiltersByWhere()
        {
            string data = Write("people.csv", "Name,City\n\"Smith, J\",Boston\nJones,Austin\n");
            var conn = new CSVConnection();
            conn.ConnectionString = "filename=" + data + ";selfdefined=true";
            IDbCommand update = conn.CreateCommand();
            update.CommandText = "UPDATE CSV_File SET City = 'Salem' WHERE Name = 'Jones'";
            // Rewrites the file; the select below then shows that "Smith, J" still reads as one
            // quoted cell.
            update.ExecuteNonQuery();

            var rows = Run(conn, "SELECT Name FROM CSV_File WHERE City = 'Boston'");
            Assert.True(rows.Read());
            Assert.Equal("Smith, J", rows["Name"]);
            Assert.False(rows.Read());
        }

        [Fact]
        public void CountOfMatchingRowsIsAnsweredByScalarAndByRepeatedFill()
        {
            string data = Write("people.csv", "Name\nSmith\nJones\n");
            var conn = new CSVConnection();
            conn.ConnectionString = "filename=" + data + ";selfdefined=true";
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT COUNT(Name) FROM CSV_File WHERE Name = 'Jones'";
            // ExecuteScalar answers the count as the integer 1.
            Assert.Equal(1, cmd.ExecuteScalar());

            var result = new DataSet();
            var adapter = new CSVDataAdapter { SelectCommand = cmd };
            adapter.Fill(result);
            adapter.Fill(result);
            // After two fills, the Scalar table's first row holds the count as the string "1".
            Assert.Equal("1", result.Tables["Scalar"].Rows[0][0]);
        }

        // Update inserts the rows added since Fill; the filled ones, already in the file, are not inserted again.
        [Fact]
        public void UpdateInsertsOnlyTheRowsAddedAfterFill()
        {
            string data = Write("people.csv", "Name\nSmith\nJones\n");
            var conn = new CSVConnection();
            conn.ConnectionString = "filename=" + data + ";selfdefined=true";
            IDbCommand select = conn.CreateCommand();
            select.CommandText = "SELECT * FROM CSV_File";
            var insert = (CSVCommand)conn.CreateCommand();
            insert.CommandText = "INSERT INTO CSV_File (Name) VALUES (Name)";
            // One null-valued parameter each for Name and for the RowNumber, Comments and
            // Rejection columns.
            foreach (string column in new[] { "Name", "RowNumber", "Comments", "Rejection" })
            {
                insert.Parameters.Add(new System.Data.SqlClient.SqlParameter(column, null));
            }

            var result = new DataSet();
            var adapter = new CSVDataAdapter { SelectCommand = select, InsertCommand = insert };
            adapter.Fill(result);
            result.Tables[0].Rows.Add("Brown");
            adapter.Update(result);

            // The header plus three names: Brown was appended once, and Smith and Jones were not
            // written again.
            Assert.Equal(new[] { "Name", "Smith", "Jones", "Brown" }, File.ReadAllLines(data));
        }

        [Fact]
        public void HeaderlessFirstRowIsUnquotedLikeTheOthers()
        {
            // With selfdefined=false the first line is data, and a space follows the closing
            // quote.
            string data = Write("plain.csv", "\"Smith, J\" ,Boston\n");
            var conn = new CSVConnection();
            conn.ConnectionString = "filename=" + data + ";selfdefined=false";

            var rows = Run(conn, "SELECT * FROM CSV_File");
            Assert.True(rows.Read());
            // Headerless columns are named by position, and the first field still unquotes to
            // Smith, J.
            Assert.Equal("Smith, J", rows["0"]);
        }
    }
}
