/*
 * Disk free-space metric for one drive: Evaluate reads DriveInfo and reports free bytes against a
 * required minimum, keeping the free amount for the failure message. Serialize and Deserialize
 * round-trip the metric through XmlSerializer, reformatting the output to one element per line and
 * leaving out XmlIgnore members such as Id and AvailableBytes. Resolve only re-evaluates.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Sage.ApplicationTelemetry.Metrics
{
  public class AbsoluteDiskFreeSpace : Metric
  {
    public AbsoluteDiskFreeSpace() { } // Needed for XML serialization.

    /// <summary>
    /// Appends the drive after a '¦' separator, so two drives for the same application get distinct
    /// ids.
    /// </summary>
    [XmlIgnore]
    public override string Id { get { return string.Format("{0}¦{1}", base.Id, Drive); } }

    public string CreateFileName()
    {
      return string.Format(@"{0}¦{1}¦{2}.xml", Type, Application, Drive);
    }

    public AbsoluteDiskFreeSpace(string application, string driveName, long requiredBytes)
    {
      // Placeholders put «Name» inside braces with an optional format such as :N0; every ‴ in the
      // literal is replaced by a double quote.
      FailureMessageTemplate = "The application ‴{«Application»}‴ requires that drive ‴{«Drive»}‴ has at least {«RequiredBytes»:N0} bytes available.\r\nDrive ‴{«Drive»}‴ currently has only {«AvailableBytes»:N0} bytes available.".Replace("‴", "\"");
      Type = "AbsoluteDiskFreeSpace";
      Application = application;
      Period = 60;
      Drive = driveName;
      RequiredBytes = requiredBytes;
      Description = @"The amount of available disk space on the disk.";
      Resolution = @"Delete some files or purchase a larger drive.";
      HasResolution = false;
      PredictedEvaluationDuration = new TimeSpan(0, 0, 0, 0, 1).TotalMilliseconds;
    }

    public override Status Evaluate()
    {
      Status result = new Status();
      DriveInfo drive = new DriveInfo(Drive);
      // Passes only when free space is strictly above RequiredBytes: with RequiredBytes 1000 and
      // exactly 1000 bytes free, the check fails.
      result.Passed = drive.TotalFreeSpace > RequiredBytes;
      result.MeasuredValue = drive.TotalFreeSpace;
      result.MinValue = RequiredBytes;
      result.MaxValue = drive.TotalSize;
      // Feeds the {«AvailableBytes»} placeholder of the failure message; it is never serialized.
      AvailableBytes = drive.TotalFreeSpace;
      return result;
    }

    public string Drive { get; set; }
    public long RequiredBytes { get; set; }
    [XmlIgnore]
    public long AvailableBytes { get; set; }


    public static string Serialize(AbsoluteDiskFreeSpace value)
    {
      XmlSerializer serializer = new XmlSerializer(typeof(AbsoluteDiskFreeSpace));
      using (StringWriter textWriter = new StringWriter())
      {
        using (XmlWriter xmlWriter = XmlWriter.Create(textWriter))
        {
          serializer.Serialize(xmlWriter, value);
          // Namespace attributes are dropped from the root, then every '><' gets a line break and
          // four-space indent; the last two replaces pull the root's opening and closing tags back
          // to column zero, so '?><AbsoluteDiskFreeSpace>' ends as '?>' followed by a line holding
          // '<AbsoluteDiskFreeSpace>'.
          return textWriter.ToString()
               .Replace(@"<AbsoluteDiskFreeSpace xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">", @"<AbsoluteDiskFreeSpace>")
               .Replace("><", ">\r\n    <")
               .Replace("\r\n    <AbsoluteDiskFreeSpace>", "\r\n<AbsoluteDiskFreeSpace>")
               .Replace("\r\n    </AbsoluteDiskFreeSpace>", "\r\n</AbsoluteDiskFreeSpace>");
        }
      }
    }

    public static AbsoluteDiskFreeSpace Deserialize(string s)
    {
      XmlSerializer serializer = new XmlSerializer(typeof(AbsoluteDiskFreeSpace));
      using (StringReader textReader = new StringReader(s))
      {
        // XmlSerializer builds the object through the parameterless constructor, then assigns the
        // serialized properties.
        return (AbsoluteDiskFreeSpace)serializer.Deserialize(textReader);
      }
    }

    public override Status Resolve() // Passthrough for now.
    {
      return Evaluate();
    }
  }
}
