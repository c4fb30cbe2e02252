using System;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The token for an opening parenthesis, used to make the translation into a file like the command
	/// builder much easier.
	/// </summary>
	internal sealed class OpenParenToken : IToken
	{
		#region IToken Members

		public string Text
		{
			get {return " ( ";}
			set {}
		}

		public string Parse(string expression)
		{
			string temp = expression.TrimStart( new char[] {' '} );

			// An empty or all-space expression, or anything other than "(", is returned unchanged.
			if (temp.Length > 0 && temp[0] == '(')
			{
				expression = temp;
				expression = expression.Substring(1, expression.Length - 1);
			}
		
			return expression;
		}

		public IToken Copy()
		{
			return new OpenParenToken();
		}

		#endregion
	}
}
