// Stand-in for the web host (IIS / xsp4): starts the ASP.NET application domain of a folder and serves it over HttpListener.
using System;
using System.IO;
using System.Web.Hosting;
using Mono.Unix;
using Mono.Unix.Native;

namespace WebHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = null, address = "127.0.0.1";
            var port = 8080;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--root": root = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--address": address = args[i + 1]; break;
                }
            }
            if (root == null || !Directory.Exists(root))
            {
                Console.Error.WriteLine("usage: WebHost.exe --root DIR --port N [--address 127.0.0.1]");
                return 1;
            }

            // ApplicationHost loads the host type in the new domain from DIR/bin.
            root = Path.GetFullPath(root);
            var bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            var self = typeof(Program).Assembly.Location;
            var copy = Path.Combine(bin, Path.GetFileName(self));
            if (!string.Equals(Path.GetFullPath(self), copy, StringComparison.Ordinal))
            {
                File.Copy(self, copy, true);
            }

            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            var prefix = $"http://{address}:{port}/";
            host.Start(prefix, root);
            Console.WriteLine($"Serving {root} on {prefix} (Ctrl+C stops)");

            UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
            host.Stop();
            return 0;
        }
    }
}
