namespace Sage.IO
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// The shares of a server, read through its management service (Win32_Share).
    /// </summary>
    public class ShareInfoCollection : IEnumerable<ShareInfo>
    {
        private readonly List<ShareInfo> _shares = new List<ShareInfo>();

        public ShareInfoCollection(string serverName)
        {
            var scope = new ManagementScope(@"\\" + serverName + @"\root\cimv2");
            using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery("SELECT Name, Type FROM Win32_Share")))
            {
                foreach (ManagementObject share in searcher.Get())
                {
                    // The share type's high bit marks the administrative shares; the low bits give the kind.
                    int type = (int)(Convert.ToUInt32(share["Type"]) & 0xFF);
                    _shares.Add(new ShareInfo(serverName, (string)share["Name"], type));
                }
            }
        }

        public IEnumerator<ShareInfo> GetEnumerator() => _shares.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
