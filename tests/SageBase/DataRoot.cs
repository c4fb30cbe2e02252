using System;
using System.IO;
using Xunit;

// Sage.Diagnostics.Log and the DataRoot setting are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests.SageBase
{
	/// <summary>
	/// Points Sage.Configuration's DataRoot setting at a new temporary folder.
	/// </summary>
	static class DataRoot
	{
		public static string Create()
		{
			var root = Path.Combine(Path.GetTempPath(), "sage-root-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(root);
			Environment.SetEnvironmentVariable("Sage.DataRoot", root);
			return root;
		}
	}

	/// <summary>
	/// The tests that set the process-wide DataRoot run one at a time.
	/// </summary>
	[CollectionDefinition("Sage.DataRoot")]
	public class DataRootCollection
	{
	}
}
