using System;

namespace Sage.SQL
{
	/// <summary>
	/// The operator that joins the terms of a WHERE clause: AND or OR.
	/// </summary>
	public sealed class DyadicOperator
	{
		public static readonly DyadicOperator And = new DyadicOperator("AND");
		public static readonly DyadicOperator Or = new DyadicOperator("OR");

		private readonly string symbol;

		private DyadicOperator(string symbol)
		{
			this.symbol = symbol;
		}

		/// <summary>
		/// "and" or "or" in any case; any other word throws.
		/// </summary>
		public static explicit operator DyadicOperator(string dyadicOperator)
		{
			switch ((dyadicOperator ?? string.Empty).Trim().ToUpperInvariant())
			{
				case "AND":
					return And;
				case "OR":
					return Or;
			}
			throw new NotImplementedException("Unknown Sage.SQL.DyadicOperator.");
		}

		public override string ToString()
		{
			return this.symbol;
		}
	}
}
