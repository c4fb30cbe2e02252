/*
 * Fills #...# tokens in a text from a stack of strings, one popped string per token, starting with
 * the rightmost token. ReplaceFields consumes the stack, so a later call on the same instance sees
 * only the strings left over.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Sage.Business.CRE
{
	public class FieldReplacementService
	{
		private static readonly Regex TokenRegex = new Regex(TokenRegexPattern, RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.Singleline);
		/// <summary>
		/// Pre is greedy and Singleline lets dot cross lines, so a match ends at the last # in the
		/// text. For a#x#b#y#c this gives Pre a#x#b, Field y and Post c.
		/// </summary>
		private const string TokenRegexPattern = @"(?<Pre>.*)\#(?<Field>[^\n]+)\#(?<Post>.*)";
		private Stack _replacementStrings = new Stack(5);

		public FieldReplacementService()
		{
		}

		/// <summary>
		/// Enumerating a Stack runs from top to bottom, so this copy holds the strings in the
		/// reverse order.
		/// </summary>
		public FieldReplacementService(Stack replacementStrings)
		{
			IEnumerator replStrings = replacementStrings.GetEnumerator();
			while ( replStrings.MoveNext() )
				_replacementStrings.Push(replStrings.Current);
		}

		/// <summary>
		/// The last array element is popped first and fills the rightmost token. With A,B and the
		/// text #1# #2#, #2# becomes B and then #1# becomes A.
		/// </summary>
		public FieldReplacementService(string[] replacementStrings)
		{
			foreach ( string repl in replacementStrings )
				_replacementStrings.Push(repl);
		}

		public void AddReplacement(string replString)
		{
			_replacementStrings.Push(replString);
		}

		/// <summary>
		/// Each pass replaces one token and rescans, so a supplied string that itself holds #...#
		/// is replaced in turn. Tokens left once the supplied strings run out stay as written.
		/// </summary>
		public string ReplaceFields(string input)
		{
			Match match = TokenRegex.Match(input);
			if ( !match.Success )
				return input;

			string d = input;

			while ( match.Success && _replacementStrings.Count > 0 )
			{
				try
				{
					d = DescriptionForTokenMatch(match);
				}
				catch ( ArgumentException e )
				{
					Trace.Write( "exception replacing field: " );
					Trace.WriteLine( e.Message);
				}
				match = TokenRegex.Match(d);
			}
			return d;
		}

		private string DescriptionForTokenMatch(Match match)
		{
			string data, field;
			string pre = match.Groups["Pre"].Value;
			string post = match.Groups["Post"].Value;

			field = match.Groups["Field"].Value;

			data = (string)_replacementStrings.Pop();

			return $"{pre}{data}{post}";
		}
	}
}
