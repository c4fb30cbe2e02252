using System;
using System.IO;

namespace Sage.Data.CRE.Transactional
{
    internal sealed class PervasiveDataFileInfo
    {
        // If the gateway file is under c:\portal\bqetrx.dat, then the path
        // calculated here is c:\portal\PVData\bqetrx_dat.
        // Returns the "PVData".
        public static string DataSubfolder()
        {
            // Data folders live in this subfolder beside their gateway file.
            return "PVData";
        }

        // return "dat" from "bqetrx.dat".
        public static string ExtensionFromGateway(string gateway)
        {
            string ext = Path.GetExtension(gateway).TrimStart(new char[] { '.' });
            return ext;
        }

        // return "bqetrx" from "bqetrx.dat"
        public static string FileNameFromGateway(string gateway)
        {
            FileInfo fi = new FileInfo(gateway);
            // Removes the last occurrence of the extension, so "a.b.dat" gives "a.b".
            string fn = fi.Name.Remove(fi.Name.LastIndexOf(fi.Extension), fi.Extension.Length);
            return fn;
        }

        // If given "c:\portal\bqetrx.dat" as the source, 
        // This returns "c:\portal\PVData\bqetrx_dat.
        public static string DataFolderFromGateway(string gateway)
        {
            FileInfo fi    = new FileInfo(gateway);
            string fn      = fi.Name.Remove(fi.Name.LastIndexOf(fi.Extension), fi.Extension.Length);
            string ext     = fi.Extension.TrimStart(new char[] { '.' });
            string dir     = string.Format("{0}_{1}", fn, ext);
            string dfolder = Path.Combine(Path.Combine(fi.DirectoryName, DataSubfolder()), dir);
            return dfolder;
        }

        // If given "c:\portal\PVData\bqetrx_dat.
        // This returns "c:\portal\bqetrx.dat";
        public static string GatewayFromDataFolder(string dataFolder)
        {
            DirectoryInfo di = new DirectoryInfo(dataFolder);
            // Splits at the last underscore, so "my_file_dat" gives "my_file.dat". A name without
            // an underscore makes Substring throw.
            int sep          = di.Name.LastIndexOf('_');
            string root      = di.Name.Substring(0, sep);
            string ext       = di.Name.Substring(sep + 1);
            // Two levels up: skipping the data folder and PVData gives the directory of the
            // gateway.
            string dir       = di.Parent.Parent.FullName;
            string file      = string.Format("{0}.{1}", root, ext);
            string fpath     = Path.Combine(dir, file);
            return fpath;
        }
    }
}
