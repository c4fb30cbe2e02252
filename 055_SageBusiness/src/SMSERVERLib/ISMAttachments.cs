/*
 * Declares a COM interface whose calls go by DispId to an external server, which takes user
 * credentials with a data folder and stores or returns attachment link paths by integer link ID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SMSERVERLib
{
  [ComImport, Guid("915AE482-E9D8-47D6-9893-0E9167F48D35"), TypeIdentifier]
  public interface ISMAttachments
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void SetDataFolder([In, MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDataFolder);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    void TerminateServer();
    [DispId(3)]
    object AttachmentLinkIDs
    {
      // The value comes back as a VARIANT (UnmanagedType.Struct), so callers get an untyped object
      // and must cast it themselves.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
    }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void SetAttachmentLinkPath([In] int lAttachmentLinkID, [In, MarshalAs(UnmanagedType.BStr)] string bstrAttachmentLinkPath);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetAttachmentLinkPath([In] int lAttachmentLinkID);
  }
}
