/*
 * Holds one string constant naming a custom-descriptions change message.
 */
namespace Sage.Business.CRE
{
	internal sealed class Messages
	{
		internal static readonly string CustomDescriptionsChanged = "CustomDescriptions.Changed";
	}
}
