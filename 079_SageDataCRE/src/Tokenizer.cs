using System;
using System.Collections;

namespace Sage.Data.CRE
{
	/// <summary>
	/// A class that walkes through an input string and breaks it into tokens based on if the token parsers can decide what are
	/// keywords from that string.  It actually just calls all the tokenizer classes (OpenParenToken, CloseParenToken, AndToken, OrToken, ElementToken)
	/// to see if they recognize any compents and then splits the string based on what is recognized and what isn't.  According to the GOF it is an 
	/// "Interpreter" because it takes a string and breaks it based results from several objects.
	/// </summary>
	internal sealed class Tokenizer
	{
		#region Static Tokenizer Code
		public static ArrayList Tokenize(string expression)
		{
			ArrayList answer = new ArrayList();

			expression = expression.Trim();

			// Create my array list of tokens to continue until the expression is empty of tokens.
			ArrayList tokenTypes = new ArrayList();
			tokenTypes.Add(new OpenParenToken());
			tokenTypes.Add(new CloseParenToken());
			tokenTypes.Add(new AndToken());
			tokenTypes.Add(new OrToken());
			// Order matters: ElementToken is tried last, so keywords and parentheses win. Each
			// match is stored as a Copy, because the instances in this list are reused.
			tokenTypes.Add(new ElementToken());

			// Every pass has to shorten the expression. If no token consumes anything, for example
			// an element that stops straight away, this loop never ends.
			while (expression.Length > 0)
			{
				// Try each token in turn and see if it recognizes anything, if it does
				// then slice it off the front of the expression and put it into the answer
				// list of tokens
				foreach (IToken token in tokenTypes)
				{
					string temp = token.Parse(expression);
					if (temp != expression)
					{
						expression = temp;
						answer.Add(token.Copy());
						break;
					}
				}
			}

			return answer;
		}
		#endregion
	}
}
