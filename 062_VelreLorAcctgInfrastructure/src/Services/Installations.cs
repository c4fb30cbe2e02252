/*
 * Launches installers for the payment components, after an optional Yes/No question through the
 * message presenter. Both entry points resolve the shared folder through PathRegistrar, look under
 * its SPS subfolder for a local installer and start it. When the module MSI is missing,
 * InstallModuleSdk falls back to InstallExchangeDesktop without a second question, and
 * InstallExchangeDesktop in turn falls back to opening a download address.
 */
using System;
using VelreLor.AcctgInfrastructure.Interfaces;
using Sage.Configuration;
using System.IO;
using System.Diagnostics;

namespace VelreLor.AcctgInfrastructure.Services
{
    public static class Installations
    {
        public static void InstallModuleSdk(IMessagePresentation messagePresentation)
        {
            // A null presenter skips the question and installs at once; a No answer returns
            // without starting anything.
            if (messagePresentation != null && !messagePresentation.AskQuestion("Module SDK is a component that is required for Sage Exchange integration but it is not currently installed. Would you like to install it now?"))
                return;

            string tspath = PathRegistrar.ResolveUrl("tspath://shared");

            string module_sdk_path = Path.Combine(tspath, @"SPS\setup.msi");
            if (FileExists(module_sdk_path))
            {
                StartProcess(module_sdk_path); 
            }
            else
            {
                // Passing null starts the desktop installer without a further question.
                InstallExchangeDesktop(null);
            }
        }

        public static void InstallExchangeDesktop(IMessagePresentation messagePresentation)
        {       
            if (messagePresentation != null && !messagePresentation.AskQuestion("The Sage Exchange desktop application is required for processing payments through Sage Exchange, but it's not currently installed. We can download it from the web and install it for you. Would you like to install it now?"))
                return;

            string tspath = PathRegistrar.ResolveUrl("tspath://shared");

            string exchange_desktop_path = Path.Combine(tspath, @"SPS\setup.exe");

            if (FileExists(exchange_desktop_path))
            {
                StartProcess(exchange_desktop_path);
            }
            else
            {
                StartProcess("https://downloads.example/install/setup.exe");
            }
        }

        /// <summary>
        /// Any exception from the file check, such as one from a malformed path, counts as not
        /// found and sends the caller to its fallback.
        /// </summary>
        static bool FileExists(string path)
        {
            try
            {
                return File.Exists(path);
            }
            catch(Exception)
            { }

            return false;
        }

        /// <summary>
        /// The same helper launches both local installer files and the web download address.
        /// </summary>
        static void StartProcess(string fileName)
        {
            // Start the process
            var processStartInfo = new ProcessStartInfo();
            processStartInfo.Verb = "Open";
            processStartInfo.FileName = fileName;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // The call doesn't wait: it returns once the process starts, and the returned Process
            // is discarded.
            Process.Start(processStartInfo);
        }
    }
}
