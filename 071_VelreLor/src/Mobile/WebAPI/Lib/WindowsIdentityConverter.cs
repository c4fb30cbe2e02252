/*
 * Turns a Windows token handle into bytes or Base64 text and back. Serializing first duplicates
 * the token through DuplicateTokenEx as a primary token at delegation level, then writes the
 * duplicate handle's numeric value with BinaryFormatter. Deserializing reads that value back and
 * lets only IntPtr through a custom binder. Only the handle number is stored, and handles are per
 * process, so the result is meaningful only inside the process holding the duplicate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace VelreLor.Mobile.WebAPI.Lib
{
    public static class WindowsIdentityConverter
    {
        /// <summary>
        /// P/Invoke declaration. SetLastError lets callers read the Win32 error through
        /// Marshal.GetLastWin32Error after a false return.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        [CLSCompliant(false)]
        public static extern bool DuplicateTokenEx(
            IntPtr hExistingToken,
            uint dwDesiredAccess,
            ref SECURITY_ATTRIBUTES lpTokenAttributes,
            SECURITY_IMPERSONATION_LEVEL ImpersonationLevel,
            TOKEN_TYPE TokenType,
            out IntPtr phNewToken);

        /// <summary>
        /// Sequential layout matches the native structure, and nLength must hold its size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public int bInheritHandle;
        }

        public enum SECURITY_IMPERSONATION_LEVEL
        {
            SecurityAnonymous = 0,
            SecurityIdentification = 1,
            SecurityImpersonation = 2,
            SecurityDelegation = 3,
        }

        public enum TOKEN_TYPE
        {
            TokenPrimary = 1,
            TokenImpersonation = 2
        }

        /// <summary>
        /// Restricts deserialization to IntPtr. Any other type name raises SerializationException,
        /// which DeserializeWindowsIdentityToken catches and turns into IntPtr.Zero.
        /// </summary>
        private sealed class TokenHandleBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(IntPtr).FullName)
                {
                    return typeof(IntPtr);
                }
                throw new SerializationException("Unexpected type in serialized token: " + typeName);
            }
        }

        /// <summary>
        /// Returns an empty string, not null, when serialization fails.
        /// </summary>
        public static string SerializeWindowsSerializeWindowsIdentityTokenToString(IntPtr identity)
        {
            var retVal = string.Empty;

            var serializedToken = SerializeWindowsIdentityToken(identity);
            if (serializedToken != null)
            {
                retVal = Convert.ToBase64String(serializedToken);
            }
            return retVal;
        }

        public static byte[] SerializeWindowsIdentityToken(IntPtr identity)
        {
            try
            {
                // copy the token to prevent the handle from becoming invalid
                IntPtr duplicate = IntPtr.Zero;
                SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
                // A value of 1 makes the duplicate handle inheritable by child processes.
                sa.bInheritHandle = 1;
                // Marshal.SizeOf gives the native call the correct structure size.
                sa.nLength = Marshal.SizeOf(sa);
                sa.lpSecurityDescriptor = IntPtr.Zero;
                // A false return from DuplicateTokenEx yields null.
                if (!DuplicateTokenEx(identity, 0x02000000, ref sa, SECURITY_IMPERSONATION_LEVEL.SecurityDelegation, TOKEN_TYPE.TokenPrimary, out duplicate))
                {
                    return null;
                }

                using (var ms = new MemoryStream())
                {
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(ms, duplicate);
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Any exception is traced and ends in the null return below.
                Trace.TraceError(ex.ToString());
            }
            return null;
        }

        public static IntPtr DeserializeWindowsIdentityTokenFromString(string text)
        {
            // Invalid Base64 throws FormatException here, uncaught, unlike errors raised during
            // deserialization.
            return DeserializeWindowsIdentityToken(Convert.FromBase64String(text));
        }

        public static IntPtr DeserializeWindowsIdentityToken(byte[] identity)
        {
            // Null input gives IntPtr.Zero, the same value returned for unreadable data, so
            // callers cannot tell the two apart.
            if (identity == null)
            {
                return IntPtr.Zero;
            }

            using (var ms = new MemoryStream(identity))
            {
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Binder = new TokenHandleBinder();
                try
                {
                    return (IntPtr)serializer.Deserialize(ms);
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.ToString());
                    return IntPtr.Zero;
                }
            }
        }
    }
}
