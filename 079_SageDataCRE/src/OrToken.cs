using System;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The token for an OR keyword, used to make the translation into a file like the command
	/// builder much easier.
	/// </summary>
	internal sealed class OrToken : IToken
	{
		/// <summary>
		/// At least one leading space and a trailing space are required, and matching is done on an
		/// upper-cased copy so that any case is accepted.
		/// </summary>
		static System.Text.RegularExpressions.Regex startsWithOr = new System.Text.RegularExpressions.Regex(@"\A[ ]+OR ");

		#region IToken Members

		public string Text
		{
			get {return " || ";}
			set {}
		}

		public string Parse(string expression)
		{
			// common case for fast parsing?
			if( " OR ".Length > expression.Length )
				return expression;

			string temp = expression.ToUpper();
			
			System.Text.RegularExpressions.Match match  = startsWithOr.Match(temp);

			if(match.Success)
				expression = expression.Substring(match.Length,expression.Length - match.Length);

			return expression;
		}

		public IToken Copy()
		{
			return new OrToken();
		}

		#endregion
	}
}
