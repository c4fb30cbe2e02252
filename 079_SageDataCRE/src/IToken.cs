using System;

namespace Sage.Data.CRE
{
	/// <summary>
	/// One token of a filter expression: Parse slices the token off the front of the expression
	/// (returning it unchanged when the token does not start there), Copy clones the token.
	/// </summary>
	internal interface IToken
	{
		string Text { get; set; }

		string Parse(string expression);

		IToken Copy();
	}
}
