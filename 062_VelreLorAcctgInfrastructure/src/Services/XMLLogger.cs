using System;
using System.IO;
using System.Text;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class XMLLogger
    {
        /// <summary>
        /// Method accepting logging location and memory stream to be logged
        /// </summary>
        public static void LogXML(string filePath, MemoryStream ms)
        {
            ms.Position = 0;

            using (StreamReader sr = new StreamReader(ms))
                using (TextWriter tw = new StreamWriter(filePath, false, Encoding.Unicode))
                    while (sr.Peek() >= 0)
                    {
                        string sLine = sr.ReadLine();
                        tw.WriteLine(MaskSecureInfo(sLine));
                    }
        }

        /// <summary>
        /// Method accepting string and returning a memory stream
        /// </summary>
        public static MemoryStream GenerateStreamFromString(string s)
        {
            MemoryStream stream = null;
            StreamWriter writer = null;

            try
            {
                stream = new MemoryStream();
                writer = new StreamWriter(stream);
                writer.Write(s);
                writer.Flush();
                stream.Position = 0;

                return stream;
            }
            catch (Exception)
            {
                if (writer != null)
                    writer.Dispose();

                if (stream != null)
                    stream.Dispose();

                throw;
            }
        }

        /// <summary>
        /// Identifies sensitive string line and masks the important information. This is important to make sure security is always maintained.
        /// </summary>
        static string MaskSecureInfo(string logLine)
        {
            string returnLine = logLine;

            if (logLine.Contains("<ClientID>"))
                returnLine = "    <ClientID>XXXX</ClientID>";

            if (logLine.Contains("<ClientKey>"))
                returnLine = "    <ClientKey>XXXX</ClientKey>";

            if (logLine.Contains("<MerchantID>"))
                returnLine = "    <MerchantID>XXXX</MerchantID>";

            if (logLine.Contains("<MerchantKey>"))
                returnLine = "    <MerchantKey>XXXX</MerchantKey>";

            return returnLine;
        }
    }
}
