/*
 * Metric for free space inside one database on a SQL Server Express instance, measured against a
 * fixed 10240 MB capacity. Evaluate opens the instance through Sage.SQL, reads the database's data
 * size in MB and derives a used percentage plus AvailableBytes; RequiredBytes comes from
 * PercentFree on the same capacity, and both feed the failure message. It follows the XML
 * round-trip and file naming of AbsoluteDiskFreeSpace, adding instance and database names, and
 * Resolve only re-evaluates.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Sage.SQL;

namespace Sage.ApplicationTelemetry.Metrics
{
  public class SQLExpressFreeSpace : Metric
  {
    public SQLExpressFreeSpace() { } // Needed for XML serialization.

    [XmlIgnore]
    public override string Id { get { return string.Format("{0}¦{1}¦{2}", base.Id, InstanceName, DatabaseName); } }

    public string CreateFileName()
    {
      // Backslashes in the instance name become underscores, so "SERVER\INST" gives "SERVER_INST"
      // and is not read as a directory separator in the file name.
      return string.Format(@"{0}¦{1}¦{2}¦{3}.xml", Type, Application, InstanceName.Replace(@"\", "_"), DatabaseName);
    }

    public SQLExpressFreeSpace(string application, string instanceName, string databaseName, int percentFree)
    {
      FailureMessageTemplate = "The application ‴{«Application»}‴ requires that the SQL Express Instance ‴{«InstanceName»}‴ has at least {«RequiredBytes»:N0} bytes of available disk space.\r\nThe SQL Express Instance currently has only {«AvailableBytes»:N0} bytes available.".Replace("‴", "\"");
      Type = "SQLExpressFreeSpace";
      Application = application;
      InstanceName = instanceName;
      DatabaseName = databaseName;
      Period = 60;
      PercentFree = percentFree;
      Description = @"The amount of available disk space on the disk.";
      Resolution = @"Delete some files or purchase a larger drive.";
      HasResolution = false;
      PredictedEvaluationDuration = new TimeSpan(0, 0, 0, 1, 0).TotalMilliseconds; // Needs to run on a different thread if it is to be run on a client.
    }

    public override Status Evaluate()
    {
      Status result = new Status();
      // MinValue and MaxValue are percentages here, unlike the byte values of the drive metric.
      result.MinValue = PercentFree;
      result.MaxValue = 100;
      using (Server server = new Server(InstanceName))
      {
        // When the instance is not Express or the database is missing, Passed and MeasuredValue
        // stay as the new Status left them.
        if (server.IsExpressEdition(null) && server.DoesDatabaseExist(DatabaseName))
        {
          using(var database = server.GetDatabase(DatabaseName))
          {
            long size = database.GetDatabaseDataSizeInMB();
            // With 8192 MB used: AvailableBytes = 2048 × 1048576 = 2,147,483,648, and
            // MeasuredValue = 8192 / 10240 × 100 = 80, the percent used.
            AvailableBytes = (10240L - size) * 1024L * 1024L;
            result.MeasuredValue = Convert.ToInt32((size / 10240f) * 100f);
            // Passes when the used percent is at most 100 − PercentFree: with PercentFree 20, 80%
            // passes and 81% fails. Convert.ToInt32 on the float rounds to nearest, half to even.
            if (Convert.ToInt32(result.MeasuredValue) <= (100-PercentFree))
              result.Passed = true;
          }
        }
      }
      return result;
    }

    public string InstanceName { get; set; }
    public string DatabaseName { get; set; }
    public int PercentFree { get; set; }
    [XmlIgnore]
    public long AvailableBytes { get; set; }
    [XmlIgnore]
    public long RequiredBytes { get { return 10240L * 1024L * 1024L * PercentFree / 100; } }


    public static string Serialize(SQLExpressFreeSpace value)
    {
      XmlSerializer serializer = new XmlSerializer(typeof(SQLExpressFreeSpace));
      using (StringWriter textWriter = new StringWriter())
      {
        using (XmlWriter xmlWriter = XmlWriter.Create(textWriter))
        {
          serializer.Serialize(xmlWriter, value);
          return textWriter.ToString()
               .Replace(@"<SQLExpressFreeSpace xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">", @"<SQLExpressFreeSpace>")
               .Replace("><", ">\r\n    <")
               .Replace("\r\n    <SQLExpressFreeSpace>", "\r\n<SQLExpressFreeSpace>")
               .Replace("\r\n    </SQLExpressFreeSpace>", "\r\n</SQLExpressFreeSpace>");
        }
      }
    }

    public static SQLExpressFreeSpace Deserialize(string s)
    {
      XmlSerializer serializer = new XmlSerializer(typeof(SQLExpressFreeSpace));
      using (StringReader textReader = new StringReader(s))
      {
        return (SQLExpressFreeSpace)serializer.Deserialize(textReader);
      }
    }

    public override Status Resolve() // Passthrough for now.
    {
      return Evaluate();
    }
  }
}
