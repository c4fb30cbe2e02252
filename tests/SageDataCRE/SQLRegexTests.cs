/*
 * Copies each pattern and text into unmanaged ANSI memory and hands SQLRegex raw sbyte pointers,
 * freeing the memory in finally. The cases check % as any run of characters, _ as exactly one
 * character, and that a pattern must match the whole text.
 */
using System;
using System.Runtime.InteropServices;
using Sage.Data.CRE;
using Xunit;

namespace Backend.Tests.SageDataCRE
{
	// LIKE filters of the native records match through SQLRegex.
	public class SQLRegexTests
	{
		/// <summary>
		/// unsafe is needed for the pointer casts. Both strings live only until the finally block.
		/// </summary>
		private static unsafe bool Like(string pattern, string text)
		{
			IntPtr p = Marshal.StringToHGlobalAnsi(pattern);
			IntPtr t = Marshal.StringToHGlobalAnsi(text);
			try
			{
				// Matching happens inside try, so both buffers are freed even if Match throws.
				return new SQLRegex((sbyte*)p).Match((sbyte*)t);
			}
			finally
			{
				Marshal.FreeHGlobal(p);
				Marshal.FreeHGlobal(t);
			}
		}

		[Theory]
		[InlineData("ABC%", "ABCDEF", true)]
		[InlineData("ABC%", "XABC", false)]
		[InlineData("%BC%", "ABCD", true)]
		[InlineData("ABC", "ABD", false)]
		[InlineData("%A_C", "ABAC", false)]
		public void MatchesLikePatterns(string pattern, string text, bool expected)
		{
			// "%A_C" against "ABAC" fails because the last three characters, "BAC", do not start
			// with A.
			Assert.Equal(expected, Like(pattern, text));
		}

		[Fact]
		public unsafe void WildcardLiteralWildcardIsASimplePattern()
		{
			IntPtr p = Marshal.StringToHGlobalAnsi("%abc%");
			try
			{
				// "%abc%" is expected to count as a simple pattern.
				Assert.True(new SQLRegex((sbyte*)p).SimplePattern());
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}
	}
}
