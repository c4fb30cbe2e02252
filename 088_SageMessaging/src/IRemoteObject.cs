/*
 * Exposes an implementer's MarshalByRefObject for .NET remoting; hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [ComVisible(false)]
    public interface IRemoteObject
    {
        MarshalByRefObject MarshalByRefObject { get; }
    }
}
