using System;
using System.Collections;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The token for an element of an expression, used to make the translation into a file like the command
	/// builder much easier.
	/// </summary>
	internal sealed class ElementToken : IToken
	{
		#region Variables
		private ArrayList _compressedTokens = new ArrayList();
		private string _value				= "";
		private bool _compressed			= false;
		#endregion

		#region IToken Members

		public string Text
		{
			get 
			{
				// Once tokens have been joined or compressed, the text is built from them and
				// _value is ignored.
				if (_compressedTokens.Count > 0)
				{
					// not really safe, but since compressed can only happen with 3 elements, it is ok.
					string text = "";
					for (int i = 0; i < _compressedTokens.Count; i++)
					{
						text += ((IToken)_compressedTokens[i]).Text;
					}
					return text;
				}
				else
					return " " + _value + " ";
			}
			set
			{
				_value = value;
			}
		}

		public string Parse(string expression)
		{
			ArrayList causeTokens = new ArrayList();
			causeTokens.Add( new AndToken() );
			causeTokens.Add( new OrToken() );
			causeTokens.Add( new OpenParenToken() );
			causeTokens.Add( new CloseParenToken() );

			string temp = expression.TrimStart( new char[] {' '} );
			string answer = "";

			// See if we are in a literal right now, we can ignore all special chars if we happen to be in a literal
			bool inliteral = false;
			bool done = false;

			while (temp.Length > 0)
			{
				int length = 1;

				// Check for the beginning and end of a literal
				if (temp[0] == '\'')
					if (temp.Length == 1 || (temp.Length > 1 && temp[1] != '\''))
						inliteral = !inliteral;
				
				// Wasn't a beginning of a literal, but an "escaped apostrophe", so we should bump us over
				// two characters so that we don't mess up the inliteral flag
				if (temp[0] == '\'' && temp.Length > 1 && temp[1] == '\'')
					length = 2;

				// Check with all the various tokens to see if this would cause one of them to begin parsing.
				if (!inliteral)
				{
					foreach (IToken token in causeTokens)
					{
						// An element ends where another token would match, outside a literal. For
						// example, in "a = 'x AND y' AND b" the element is "a = 'x AND y'" and it
						// stops before " AND".
						if (token.Parse(temp) != temp)
						{
							done = true;
							break;
						}
					}
				}

				// Since we know that we want to stop just as soon as something found a spot to recongize a new
				// token, we can let the loop die out here.

				if (done)
					break;

				answer += temp.Substring(0, length);
				temp = temp.Substring(length, temp.Length - length);
			}

			// Text that leads into another token straight away leaves _value empty and the
			// expression unchanged. Tokenizer then treats it as no match.
			_value = answer;
			expression = temp;
	
			return expression;
		}

		public IToken Copy()
		{
			ElementToken answer = new ElementToken();
			answer._value = _value;
			answer._compressed = _compressed;
			foreach (IToken token in _compressedTokens)
			{
				answer._compressedTokens.Add(token.Copy());
			}
			return answer;
		}

		#endregion

		#region helper functions for query parsing
		/// <summary>
		/// Used to width one expression from like us = 66 AND ... to become us='66' 
		/// </summary>
		/// <param name="token1">The first part of one element</param>
		/// <param name="opToken"> The and</param>
		/// <param name="token2">The second part of the element</param>
		public void JoinTokens(IToken token1, IToken opToken, IToken token2)
		{
			_compressedTokens.Clear();
			_compressedTokens.Add(token1.Copy());
			_compressedTokens.Add(opToken.Copy());
			_compressedTokens.Add(token2.Copy());
		}

		/// <summary>
		/// Used to Compress a section back together from us = 66 to us='66' for example.
		/// </summary>
		/// <param name="list">The list to remove tokens from</param>
		/// <param name="opentoken">The starting place to grab tokens (begin)</param>
		/// <param name="closetoken">The end place to grab tokens (end)</param>
		/// <returns>the list with the compressed element in place</returns>
		public ArrayList Compress(System.Collections.ArrayList list, int opentoken, int closetoken)
		{
			// Add to the compressed tokens all the tokens that we are compressing
			for (int i = opentoken; i < closetoken + 1; i++)
				_compressedTokens.Add( ((IToken)list[i]).Copy() );

			// Remove all tokens that we are compressing, we can use closetoken b/c it should be exactly one larger
			for (int i = closetoken; i > opentoken - 1; i--)
				list.RemoveAt(i);
			
			// Set this element to compressed
			_compressed = true;

			// place the element where it belongs
			list.Insert(opentoken, this);

			// return the list with the compressed ElementToken
			return list;
		}

		/// <summary>
		/// Used to expand compress elements back into thier uncompressed state so that things like .TableName works.
		/// </summary>
		/// <param name="list">The list to expand the element in</param>
		/// <param name="at">The place to insert the expanded tokens</param>
		/// <returns>the list with the expanded tokens</returns>
		public ArrayList Expand(System.Collections.ArrayList list, int at)
		{
			// expand out the element ONLY!!!!, by placing all the compressed element back in the right place.
			if (_compressedTokens.Count != 0)
			{
				// Only the first occurrence of this instance is removed; the copies are then
				// inserted starting at the given position.
				list.Remove(this);
				foreach (IToken token in _compressedTokens)
					list.Insert(at++, token.Copy());

				_compressed = false;
				_compressedTokens.Clear();
			}

			return list;
		}

		#endregion

		#region Properties
		/// <summary>
		/// get whether the element is compressed or not
		/// </summary>
		public bool Compressed
		{
			get { return _compressed; }
		}

		/// <summary>
		/// get whether the element was joined or not
		/// </summary>
		public bool Joined
		{
			get { return _compressedTokens.Count > 0 ? true : false; }
		}
		#endregion
	}
}
