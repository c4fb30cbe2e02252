namespace Sage.MINOVIO.ApplicationAccessor
{
	/// <summary>
	/// The messages of the application accessor.
	/// </summary>
	internal static class Strings
	{
		internal const string SetActiveNotImplemented = "Setting an application active or inactive is not implemented.";
	}
}
