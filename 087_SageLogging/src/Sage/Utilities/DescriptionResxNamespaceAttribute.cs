using System;

namespace Sage.Utilities
{
	/// <summary>
	/// Names the resource class that holds the display descriptions of an enumeration's values.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum, Inherited = false)]
	public sealed class DescriptionResxNamespaceAttribute : Attribute
	{
		public DescriptionResxNamespaceAttribute(string resxNamespace)
		{
			this.ResxNamespace = resxNamespace;
		}

		/// <summary>
		/// Gets the full name of the resource class.
		/// </summary>
		public string ResxNamespace { get; private set; }
	}
}
