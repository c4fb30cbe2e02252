using System;

namespace VelreLor.Accounting.Domain
{
	/// <summary>
	/// Marks a property whose values sort by their sections (as a sectioned code such as a vendor or job) rather than as plain text.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class UseSectionedComparerForSortAttribute : Attribute
	{
	}
}
