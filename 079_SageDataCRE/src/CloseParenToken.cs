using System;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The token for a closing parenthesis, used to make the translation into a file like the command
	/// builder much easier.
	/// </summary>
	internal sealed class CloseParenToken : IToken
	{
		#region IToken Members

		public string Text
		{
			get {return " ) ";}
			set {}
		}

		public string Parse(string expression)
		{
			string temp = expression.TrimStart( new char[] {' '} );

			// An empty or all-space input, or anything other than ")", is returned
			// unchanged, which callers read as no match.
			if (temp.Length > 0 && temp[0] == ')')
			{
				expression = temp;
				expression = expression.Substring(1, expression.Length - 1);
			}

			return expression;
		}

		public IToken Copy()
		{
			return new CloseParenToken();
		}

		#endregion
	}
}
