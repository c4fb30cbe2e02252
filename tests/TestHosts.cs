using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Backend.Tests
{
    /// <summary>
    /// The repository folder, a free local port and the web host stand-in's start, for the tests that run a program.
    /// </summary>
    internal static class TestHosts
    {
        /// <summary>The folder of Backend.sln, above the tests' output folder.</summary>
        public static string RepositoryRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Backend.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The web host stand-in serving the site in the repository folder <paramref name="site"/> on 127.0.0.1:<paramref name="port"/>.</summary>
        public static ProcessStartInfo AspNetHost(string site, int port)
        {
            return new ProcessStartInfo("mono",
                $"\"{Path.Combine(RepositoryRoot, "stubs/AspNetHost/bin/Debug/AspNetHost.exe")}\" --address 127.0.0.1 --port {port} --root \"{Path.Combine(RepositoryRoot, site)}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
        }
    }
}
