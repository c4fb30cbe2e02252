using System;
using System.Data;
using System.IO;
using Sage.Data.CSV;
using Xunit;

namespace Backend.Tests.SageDataCSV
{
    public class CSVProviderTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));

        public CSVProviderTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        string Write(string name, string text)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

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
            Assert.Equal("; first row\n", rows["Comments"]);
            Assert.True(rows.Read());
            Assert.Equal("2\"5", rows["Amount"]);
            Assert.False(rows.Read());
        }

        [Fact]
        public void HeaderLineWithAnEmptyColumnNameIsRejected()
        {
            string data = Write("bad.csv", "Name,,Amount\nSmith,Boston,10\n");
            var conn = new CSVConnection();
            conn.ConnectionString = "filename=" + data + ";selfdefined=true";

            var ex = Assert.Throws<CSVCommandException>(() => Run(conn, "SP_GETDATATABLENAMES"));
            Assert.Contains("Invalid Column Name", ex.Message);
        }
    }
}
