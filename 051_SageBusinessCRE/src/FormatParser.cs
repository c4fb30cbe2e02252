/*
 * Turns bracketed tokens such as [12.3PU] in text into field descriptions, and caches one parser
 * per connection in a static table. Each parser owns a ConnectionManager and one
 * FormatReaderWriter, which serves as reader, writer and section source, and it builds a
 * FormatterImpl over both on demand. ReplaceDescriptions scans the text with TokenRegex and parses
 * each token into field, section and modifier letters. It then asks the reader-writer for the
 * description and applies the modifiers through ModifyString.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Sage.Formatting;
using System.Diagnostics;

namespace Sage.Business.CRE
{
	internal sealed class FormatParser
	{
		private const string DefaultParser = @"DefaultParser";
		/// <summary>
		/// Shared by all GetParser overloads. The keys are the DefaultParser string, a connection
		/// info object, or a "path:user" string.
		/// </summary>
		private static Hashtable _parsers = new Hashtable();
		private FormatReaderWriter _readerWriter;
		private FormatterImpl _formatter;
		private ConnectionManager _connectionManager;

		/// <summary>
		/// This ConnectionManager carries no connection info, so accessors come from whatever
		/// CurrentConnectionInfo supplies.
		/// </summary>
		internal FormatParser()
		{
			_connectionManager = new ConnectionManager();
			_readerWriter = new FormatReaderWriter(_connectionManager, true);
		}

		internal FormatParser(Sage.Data.CRE.TimberlineOfficeConnectionInfo connectionInfo)
		{
			_connectionManager = new ConnectionManager(connectionInfo);
			_readerWriter = new FormatReaderWriter(_connectionManager, false);
		}


		internal FormatParser(string dataPath, string userId, string password)
		{
			_connectionManager = new ConnectionManager(dataPath, userId, password);
			_readerWriter = new FormatReaderWriter(_connectionManager, false);
		}

		internal FormatParser(Sage.Data.CRE.AccountingConnectionInfo connectionInfo)
		{
			_connectionManager = new ConnectionManager(connectionInfo);
			_readerWriter = new FormatReaderWriter(_connectionManager, false);
		}

		/// <summary>
		/// In every overload, refresh false reuses a cached parser, and refresh true builds a new
		/// one that replaces the cache entry.
		/// </summary>
		internal static FormatParser GetParser(bool refresh)
		{
			FormatParser parser = null;
			if (!refresh)
			{
				parser = (FormatParser)_parsers[DefaultParser];
			}
			if (parser == null)
			{
				parser = new FormatParser();
				_parsers[DefaultParser] = parser;
			}
			return parser;
		}

		internal static FormatParser GetParser(Sage.Data.CRE.TimberlineOfficeConnectionInfo connectionInfo, bool refresh)
		{
			FormatParser parser = null;
			if (!refresh)
			{
				parser = (FormatParser)_parsers[connectionInfo];
			}
			if (parser == null)
			{
				parser = new FormatParser(connectionInfo);
				_parsers[connectionInfo] = parser;
			}
			return parser;
		}


		internal static FormatParser GetParser(string dataPath, string userId, string password, bool refresh)
		{
			// The key leaves out the password, so a call with the same path and user but another
			// password gets the cached parser unless refresh is true. The colon keeps these keys
			// apart from the DefaultParser key.
			string parserKey = string.Format(CultureInfo.CurrentCulture, "{0}:{1}", dataPath, userId);
			FormatParser parser = null;
			if (!refresh)
			{
				parser = (FormatParser)_parsers[parserKey];
			}
			if (parser == null)
			{
				parser = new FormatParser(dataPath, userId, password);
				_parsers[parserKey] = parser;
			}
			return parser;
		}

		internal static FormatParser GetParser(Sage.Data.CRE.AccountingConnectionInfo connectionInfo, bool refresh)
		{
			FormatParser parser = null;
			if (!refresh && _parsers.Contains(connectionInfo))
			{
				parser = (FormatParser)_parsers[connectionInfo];
			}
			if (parser == null)
			{
				parser = new FormatParser(connectionInfo);
				_parsers[connectionInfo] = parser;
			}
			return parser;
		}

		/// <summary>
		/// Example: "[12.3PU]" gives Field 12, Section 3 and Modifiers "PU". "[12]" leaves Section
		/// empty, which ParseInt turns into 0. ExplicitCapture keeps only the named groups.
		/// </summary>
		private static readonly Regex TokenRegex = new Regex(
			@"\[(?<Field>\d+)\.?(?<Section>\d*)(?<Modifiers>[PAULIF]*)\]",
			RegexOptions.ExplicitCapture | RegexOptions.Compiled);

		internal static Match TokenMatch(string input)
		{
			return TokenRegex.Match(input);
		}

		internal FormatReaderWriter Reader
		{
			get { return _readerWriter; }
		}

		/// <summary>
		/// Returns the same object as Reader.
		/// </summary>
		internal FormatReaderWriter Writer
		{
			get	{ return _readerWriter; }
		}

		/// <summary>
		/// Built on first use from the same manager and reader-writer that this parser holds.
		/// </summary>
		internal FormatterImpl Formatter
		{
			get
			{
				if (_formatter == null)
				{
					_formatter = new FormatterImpl(_connectionManager, _readerWriter);
				}
				return _formatter;
			}
		}

		internal SectionImpl Section
		{
			get	{ return _readerWriter.Section;}
		}
		
		/// <summary>
		/// Wraps each word starting with '%' in brackets and drops the character after the first
		/// percent. For example, "%%12 x" becomes "[%12] x". Each word is wrapped only where it
		/// is found, at i. A lone "%" is left as is.
		/// </summary>
		internal static string ReplacePercentsWithDelims(string text)
		{
			// After a word is wrapped, i moves to its closing bracket, so the next search starts
			// past the whole word and a later % inside it is not wrapped again.
			for(int i = text.IndexOf('%', 0); i != -1; i = text.IndexOf('%', i + 1))
			{
				string percentString = text.Substring(i, text.IndexOf(" ", i) != -1 ? text.IndexOf(" ", i) - i : text.Length - i);

				if(percentString.Length > 1)
				{
					text = text.Remove(i, percentString.Length).Insert(i, String.Format(CultureInfo.CurrentCulture, @"[{0}]", percentString));
					// Index i+1 is the word's leading '%' just after the '[', so "%ab" ends up as
					// "[ab]".
					text = text.Remove(i + 1,1);  // remove the second percent
					i += percentString.Length;
				}
			}
			return text;
		}

		internal string ReplaceDescriptions(string input)
		{
			MatchCollection tokenMatches = TokenRegex.Matches(input);
			if (tokenMatches.Count == 0)
			{
				return input;
			}

			// Text between matches is copied unchanged, and each token is swapped for its
			// description.
			StringBuilder builder = new StringBuilder(input.Length * 2);
			int prevEnd = 0;
			foreach (Match cur in tokenMatches)
			{
				builder.Append(input, prevEnd, cur.Index - prevEnd);
				try
				{
					builder.Append(DescriptionForTokenMatch(cur));
				}
				catch(System.ArgumentException e)
				{
                    Trace.Write("exception replacing description: ");
                    Trace.WriteLine(e.Message);
					// A token whose lookup throws ArgumentException is copied back as it was, so
					// one bad token does not stop the rest.
					builder.Append(input, cur.Index, cur.Length);
				}
				prevEnd = cur.Index + cur.Length;
			}
			builder.Append(input, prevEnd, input.Length - prevEnd);

			return builder.ToString();
		}

		internal string Description(int field, int section, string modifiers)
		{
			string desc = _readerWriter.Description(field, section);
			return ModifyString(desc, modifiers);
		}

		/// <summary>
		/// If the input holds no token, the failed match yields empty groups, so field and section
		/// both come out as 0.
		/// </summary>
		internal static void Parse(string input, out int field, out int section)
		{
			Match tokenMatch = TokenMatch(input);
			ParseTokenMatch(tokenMatch, out field, out section);
		}

		/// <summary>
		/// Letters apply left to right, each to the previous result, so "UL" ends lower case. A and
		/// U do the same thing, and any other character is ignored.
		/// </summary>
		internal static string ModifyString(string input, string modifiers)
		{
			string str = input;
			foreach (char c in modifiers)
			{
				switch (c)
				{
					case 'P':
						str = StringFormatHelper.Pluralize(str);
						break;
					case 'A':
						str = str.ToUpper(CultureInfo.CurrentCulture);
						break;
					case 'U':
						str = str.ToUpper(CultureInfo.CurrentCulture);
						break;
					case 'L':
						str = str.ToLower(CultureInfo.CurrentCulture);
						break;
					case 'I':
						str = StringFormatHelper.InitialCaps(str);
						break;
					case 'F':
						str = StringFormatHelper.FirstCaps(str);
						break;
				}
			}
			return str;
		}

		private string DescriptionForTokenMatch(Match match)
		{
			int field;
			int section;
			string modifiers;

			ParseTokenMatch(match, out field, out section, out modifiers);
			return Description(field, section, modifiers);
		}

		private static void Parse(string input, out int field, out int section, out string modifiers)
		{
			Match tokenMatch = TokenMatch(input);
			ParseTokenMatch(tokenMatch, out field, out section, out modifiers);
		}

		private static void ParseTokenMatch(Match match, out int field, out int section)
		{
			field = ParseInt(match.Groups["Field"].Value);
			section = ParseInt(match.Groups["Section"].Value);
		}

		private static void ParseTokenMatch(Match match, out int field, out int section, out string modifiers)
		{
			ParseTokenMatch(match, out field, out section);
			modifiers = match.Groups["Modifiers"].Value;
		}

		/// <summary>
		/// Empty input gives 0. A digit run too large for Int32 makes Int32.Parse throw
		/// OverflowException.
		/// </summary>
		private static int ParseInt(string input)
		{
			if (string.IsNullOrEmpty(input))
			{
				return 0;
			}
			return Int32.Parse(input, CultureInfo.CurrentCulture);
		}
	}
}
