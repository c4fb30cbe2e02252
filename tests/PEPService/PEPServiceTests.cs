using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Backend.Tests.SageBase;
using Microsoft.Win32;
using PelraRo.PEPService;
using PEPAsynchCommon;
using Sage.Data.CRE;
using Xunit;

namespace Backend.Tests.PEPService
{
	// The PEP service started as the service host starts it: the registry's interval fires a run that reports
	// each registered data folder to the PEP client (stubs/PEP records it), unless PEP's GlobalDisable is set.
	[Collection("Sage.DataRoot")]
	public class PEPServiceTests
	{
		public PEPServiceTests()
		{
			string root = DataRoot.Create();
			Directory.CreateDirectory(Path.Combine(root, "Config"));
			CompanyListManager.AddNewCompanyAndPath("Acme", Path.Combine(root, "Acme"), "Main books", 1);
			CompanyListManager.AddNewCompanyAndPath("Beta", Path.Combine(root, "Beta"), "Other books", 1);
		}

		[Fact]
		public void IntervalFromRegistryReportsEachDataFolder()
		{
			int before = PEPAsynchronousClient.Sent.Count;
			RunService("200", null, () => PEPAsynchronousClient.Sent.Count >= before + 2);
			Assert.Equal(before + 2, PEPAsynchronousClient.Sent.Count);
		}

		[Fact]
		public void GlobalDisableSendsNothing()
		{
			int before = PEPAsynchronousClient.Sent.Count;
			RunService("200", "1", () => false);
			Assert.Equal(before, PEPAsynchronousClient.Sent.Count);
		}

		// Starts the service with the given interval and GlobalDisable values and waits up to two seconds for done.
		private static void RunService(string interval, string globalDisable, Func<bool> done)
		{
			RegistryKey general = Registry.LocalMachine.CreateSubKey(@"Software\Solvinor\General");
			RegistryKey pep = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Sage\PEP");
			general.SetValue("IxvafenPEPServiceInterval", interval);
			if (globalDisable != null) { pep.SetValue("GlobalDisable", globalDisable); }
			try
			{
				IxvafenPEPService service = new IxvafenPEPService();
				typeof(IxvafenPEPService).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { new string[0] });
				Stopwatch watch = Stopwatch.StartNew();
				while (!done() && watch.ElapsedMilliseconds < 2000)
				{
					Thread.Sleep(50);
				}
			}
			finally
			{
				general.DeleteValue("IxvafenPEPServiceInterval", false);
				pep.DeleteValue("GlobalDisable", false);
			}
		}
	}
}
