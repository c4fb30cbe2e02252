using System.Runtime.InteropServices;

namespace SMSERVERLib
{
  /// <summary>
  /// The attachments server's class interface, embedded like ISMAttachments: the object itself is
  /// created from its CLSID by the caller, so only the type is declared here.
  /// </summary>
  [ComImport, Guid("915AE482-E9D8-47D6-9893-0E9167F48D35"), CoClass(typeof(object)), TypeIdentifier]
  public interface SMAttachments : ISMAttachments
  {
  }
}
