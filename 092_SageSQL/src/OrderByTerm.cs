using System;
using Sage.ExtensionMethods;

namespace Sage.SQL
{
	/// <summary>
	/// One column of an ORDER BY clause, written as "[Column] ASC" or "[Column] DESC".
	/// </summary>
	public class OrderByTerm
	{
		public string ColumnName { get; protected set; }

		public OrderByDirection Direction { get; protected set; }

		/// <summary>
		/// The direction is "ASC"/"ASCENDING" or "DESC"/"DESCENDING" in any case; other text throws.
		/// </summary>
		protected OrderByTerm(string columnName, string direction)
			: this(columnName, ParseDirection(direction))
		{
		}

		protected OrderByTerm(string columnName, OrderByDirection direction)
		{
			if (string.IsNullOrEmpty(columnName)) throw new ArgumentNullException(nameof(columnName));
			this.ColumnName = columnName;
			this.Direction = direction;
		}

		private static OrderByDirection ParseDirection(string direction)
		{
			switch ((direction ?? string.Empty).Trim().ToUpperInvariant())
			{
				case "ASC":
				case "ASCENDING":
					return OrderByDirection.Ascending;
				case "DESC":
				case "DESCENDING":
					return OrderByDirection.Descending;
			}
			throw new ArgumentException($"Unknown sort direction “{direction}”.", nameof(direction));
		}

		public override string ToString()
		{
			return string.Format("[{0}] {1}", this.ColumnName.EscapeBrackets(), this.Direction == OrderByDirection.Descending ? "DESC" : "ASC");
		}
	}
}
