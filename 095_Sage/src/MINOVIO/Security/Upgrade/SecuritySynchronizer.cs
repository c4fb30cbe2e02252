using System;

namespace Sage.MINOVIO.Security.Upgrade
{
	/// <summary>
	/// Brings the report and inquiry security activities in line with the reports and inquiries
	/// on the server. Not written yet: nothing in the tree tells which activities it keeps, so
	/// each call throws, and the server migrator journals the step as failed.
	/// </summary>
	public static class SecuritySynchronizer
	{
		public static void SynchronizeReports()
		{
			throw new NotImplementedException("Report security synchronization is not written yet.");
		}

		public static void SynchronizeInquiries()
		{
			throw new NotImplementedException("Inquiry security synchronization is not written yet.");
		}
	}
}
