using System;
using System.IO;

using Sage.Diagnostics;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Provides functionality for getting attachment metadata
  /// </summary>
  public class AttachmentInfo
  {
    private string _fileName;
    private DateTime _fileModifiedDateTime;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="fileName">full path or file name for attachment</param>
    /// <param name="fileDateTime">file date/time last modified</param>
    public AttachmentInfo(string fileName, DateTime fileDateTime)
    {
      _fileName = fileName;
      _fileModifiedDateTime = fileDateTime;
    }

    /// <summary>
    /// Gets the attachments datetime
    /// </summary>
    public DateTime FileModifiedDateTime
    {
      get
      {
        return _fileModifiedDateTime;
      }
    }

    /// <summary>
    /// Gets the attachment full path
    /// </summary>
    public string FileName
    {
      get
      {
        return _fileName;
      }
    }
  }

  /// <summary>
  /// Helper for getting the attachment files info
  /// </summary>
  public static class AttachmentInfoHelper
  {
    /// <summary>
    /// Get attachment info
    /// </summary>
    /// <param name="fullFilePath">fully qualified path to attachment</param>
    /// <returns></returns>
    public static AttachmentInfo GetAttachmentInfo(string fullFilePath)
    {
      ArgumentValidator.ValidateNonEmptyString(fullFilePath, "fullFilePath", "AttachmentInfoHelper.GetAttachmentInfo");

      string fileName = String.Empty;
      // Stays at DateTime.MinValue when the file does not exist, which IsAttachmentValid treats as
      // invalid.
      DateTime fileDateTime = new DateTime();

      if (File.Exists(fullFilePath))
      {
        // Only the file name is kept, not the directory; a missing file gives an empty name.
        fileName = Path.GetFileName(fullFilePath);
        fileDateTime = File.GetLastWriteTime(fullFilePath);
      }

      return new AttachmentInfo(fileName, fileDateTime);
    }

    /// <summary>
    /// Determine if a file is a valid attachment 
    /// </summary>
    /// <param name="info">attachment info</param>
    /// <returns>true if valid attachment; false otherwise</returns>
    public static bool IsAttachmentValid(AttachmentInfo info)
    {
      ArgumentValidator.ValidateNonNullReference(info, "info", "AttachmentInfoHelper.IsAttachmentValid");

      // A missing file yields the default DateTime, so any real last-write time marks the
      // attachment as valid.
      return info.FileModifiedDateTime != DateTime.MinValue;
    }
  }
}
