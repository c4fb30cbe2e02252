using System;
using Sage.Environment;
using Xunit;

namespace Backend.Tests.SageBase
{
	public class MachineTests
	{
		[Fact]
		public void AnswersMachineFactsWhereWindowsServicesAreMissing()
		{
			// No WMI here: the name falls back to the NetBIOS name.
			Assert.Equal(System.Environment.MachineName, Machine.Name);
			Assert.True(Machine.GetTotalPhysicalMemoryInMB() >= 0);
			Assert.NotNull(Machine.UACLevel());
		}
	}
}
