using System;
using System.Collections;

namespace Sage.Data.CRE
{
	/// <summary>
	/// Tokenizes a filter and drops the parentheses that group nothing: a pair around a single
	/// token, and a pair around the whole filter.
	/// </summary>
	internal sealed class ParenRemover
	{
		public ArrayList Process(string filters)
		{
			ArrayList tokens = Tokenizer.Tokenize(filters);
			bool removed = true;
			while (removed)
			{
				removed = false;
				for (int i = 0; i + 2 < tokens.Count; i++)
				{
					if (tokens[i] is OpenParenToken && tokens[i + 2] is CloseParenToken)
					{
						tokens.RemoveAt(i + 2);
						tokens.RemoveAt(i);
						removed = true;
					}
				}
				if (tokens.Count > 1 && tokens[0] is OpenParenToken && MatchingClose(tokens, 0) == tokens.Count - 1)
				{
					tokens.RemoveAt(tokens.Count - 1);
					tokens.RemoveAt(0);
					removed = true;
				}
			}
			return tokens;
		}

		private static int MatchingClose(ArrayList tokens, int open)
		{
			int depth = 0;
			for (int i = open; i < tokens.Count; i++)
			{
				if (tokens[i] is OpenParenToken) depth++;
				else if (tokens[i] is CloseParenToken && --depth == 0) return i;
			}
			return -1;
		}
	}
}
