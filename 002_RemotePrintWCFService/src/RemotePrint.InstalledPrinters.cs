/*
 * Keeps a list of printer names in an XML file under the local application data folder, and
 * queries WMI for network printers on this machine. RemotePrinters reads and writes that file
 * through XmlSerializer, wrapping each access in a GlobalMutex keyed by one shared ID.
 * IsPrinterInstalled checks a name against the stored list, not against the live machine.
 * RPInstalledPrinters is the serialized root holding RPInstalledPrinter entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using RemotePrintWCFService.Properties;
using System.Xml.Serialization;
using Sage.Diagnostics;
using Sage.Threading;
using Sage.Business.Reporting;

namespace RemotePrintWCFService
{
    public class RemotePrinters
    {
		private string _persistedFileName = "RemotePrintInstalledPrinters.xml";
		/// <summary>
		/// PersistInstalledPrinters and RetrieveInstalledPrinters both lock on this one ID, so a
		/// read and a write of the file are not run together.
		/// </summary>
		private static string mutexId = @"Global\D8706C7A-2C93-4C26-ACEF-3BD22A5B2914";

		//Retrieve printers installed on the local machine -- not the user's machine
		public bool IsPrinterInstalled(string printerName)
		{
			bool isPrinterInstalled = false;
			// If the file is missing or cannot be read, this list is empty and the answer is
			// false.
			RPInstalledPrinters installedPrinters = RetrieveInstalledPrinters();
			if (installedPrinters.ContainsPrinterName(printerName))
			{
				isPrinterInstalled = true;
			}
			return isPrinterInstalled;
		}

		public List<string> GetListOfInstalledPrintersFromMachine()
		{
			List<string> networkPrinters = new List<string>();
			// Only printers whose WMI Network property is true are returned; local printers and
			// entries with a null Name are skipped.
			ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
			foreach (ManagementObject item in searcher.Get())
			{
				object network = item["Network"];
				object printer = item["Name"];

				if (network != null && (bool)network)
				{
					if (printer != null)
					{
						networkPrinters.Add(printer.ToString());
					}
				}
			}

			return networkPrinters;
		}

		private string PersistedInstalledPrintersDirectoryPath()
		{
			return Path.Combine(Sage.Configuration.Paths.Accounting.LocalApplicationDataFolder, @"RemotePrint");
		}

		//Save list of installed printers
		public bool PersistInstalledPrinters(RPInstalledPrinters printers)
		{
			bool returnValue = true;

			try
			{
				string directoryPath = PersistedInstalledPrintersDirectoryPath();

                // The directory check, its creation and the file write all happen while the mutex
                // is held.
                using (new GlobalMutex(3000, mutexId))
                {
                    if (!Directory.Exists(directoryPath))
                    {
                        // Directory not found so create it
                        Directory.CreateDirectory(directoryPath);
                    }

                    string filePath = Path.Combine(directoryPath, _persistedFileName);

                    XmlSerializer serializer = new XmlSerializer(typeof(RPInstalledPrinters));
                    // StreamWriter replaces any existing file at this path, so the whole list is
                    // written each time.
                    TextWriter writer = new StreamWriter(filePath);
                    serializer.Serialize(writer, printers);
                    writer.Close();
                }
			}
			catch (Exception ex)
			{
				// Failures are logged and reported as false rather than thrown to the caller.
				EventLogger.LogException(ex);
				returnValue = false;
			}
			return returnValue;
		}

		//Retrieve list of installed printers
		public RPInstalledPrinters RetrieveInstalledPrinters()
		{
			// Starts as an empty list, so a missing directory or file, or any failure, yields an
			// empty list rather than null.
			RPInstalledPrinters returnValue = new RPInstalledPrinters();

			try
			{
				string directoryPath = PersistedInstalledPrintersDirectoryPath();

				using (new GlobalMutex(3000, mutexId))
				{
					// If directory does not exist, don't even try   
					if (Directory.Exists(directoryPath))
					{
						string filePath = Path.Combine(directoryPath, _persistedFileName);

						if (File.Exists(filePath))
						{
							XmlSerializer serializer = new XmlSerializer(typeof(RPInstalledPrinters));
							using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
							{
								returnValue = (RPInstalledPrinters)serializer.Deserialize(fs);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed, and the caller gets the empty list.
				EventLogger.LogException(ex);
			}
			return returnValue;
		}
	}

	[Serializable]
	public class RPInstalledPrinters
	{
		/// <summary>
		/// A newly constructed object starts with an empty list rather than null.
		/// </summary>
		public RPInstalledPrinters() =>InstalledPrinters= new List<RPInstalledPrinter>();		

        public bool ContainsPrinterName(string printerName)
		{
			bool isPrinterInstalled = false;
			foreach (RPInstalledPrinter installedPrinter in InstalledPrinters)
			{
				// The match ignores case under the current culture and stops at the first hit.
				if (installedPrinter.PrinterName.Equals(printerName, StringComparison.CurrentCultureIgnoreCase))
				{
					isPrinterInstalled = true;
					break;
				}
			}
			return isPrinterInstalled;
		}

		public List<RPInstalledPrinter> InstalledPrinters { get; set; }

	}

	[Serializable]
	public class RPInstalledPrinter
	{
		public string PrinterName { get; set; }
	}


}
