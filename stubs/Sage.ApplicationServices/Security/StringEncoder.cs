// Stand-in for the host's key encoding (Sage.Security.StringEncoder): the product hides these values, so no decoder is written.
namespace Sage.Security
{
	using System;

	public static class StringEncoder
	{
		public static string DecodeKey(string encodedKey)
		{
			throw new NotSupportedException("The host's key encoding is not available here.");
		}
	}
}
