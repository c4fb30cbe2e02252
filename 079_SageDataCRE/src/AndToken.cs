using System;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The token for an AND keyword, used to make the translation into a file like the command
	/// builder much easier.
	/// </summary>
	internal sealed class AndToken : IToken
	{
		/// <summary>
		/// At least one leading space is required, along with a trailing space. Because of this, an
		/// AND at the very start of the trimmed input is not recognised.
		/// </summary>
		static System.Text.RegularExpressions.Regex startsWithAnd = new System.Text.RegularExpressions.Regex(@"\A[ ]+AND ");
		#region IToken Members

		public string Text
		{
			get
			{
				return " && ";
			}
			set
			{
			}
		}

		public string Parse(string expression)
		{
			// common case for fast parsing?
			if( " AND ".Length > expression.Length )
				return expression;

			string temp = expression.ToUpper();
			
			System.Text.RegularExpressions.Match match  = startsWithAnd.Match(temp);

			if(match.Success)
				expression = expression.Substring(match.Length,expression.Length - match.Length);

			return expression;
		}

		public IToken Copy()
		{
			return new AndToken();
		}

		#endregion
	}
}
