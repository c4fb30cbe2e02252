namespace Sage.MINOVIO.ApplicationAccessor
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// An application listed in TS.APL, as COM clients and other assemblies see it.
	/// </summary>
	[ComVisible(true)]
	public interface IApplication
	{
		String FieldApplicationAbbreviation { get; }
		String ApplicationFullName { get; }
		bool UseRLS { get; }
		bool NoShow { get; }
		bool BatchTotals { get; }
		bool NoEis { get; }
		bool InPartialWSI { get; }
		bool Updates { get; }
		bool Active { get; }
	}
}
