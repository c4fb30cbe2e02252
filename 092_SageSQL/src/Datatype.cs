using System;
using System.Collections.Generic;

namespace Sage.SQL
{
	/// <summary>
	/// A SQL Server column type: its name as the server spells it and the category of values it holds.
	/// The named instances are the only ones, so two Datatypes compare equal by reference.
	/// </summary>
	public sealed class Datatype
	{
		/// <summary>
		/// The kinds of values a type holds. Operators list the kinds they can compare as flags.
		/// </summary>
		[Flags]
		public enum Category
		{
			ExactNumeric = 1,
			ApproximateNumeric = 2,
			Temporal = 4,
			Textual = 8,
			Other = 16,
			Any = ExactNumeric | ApproximateNumeric | Temporal | Textual | Other
		}

		private static readonly Dictionary<string, Datatype> byName = new Dictionary<string, Datatype>(StringComparer.OrdinalIgnoreCase);

		public static readonly Datatype Bit = new Datatype("bit", Category.ExactNumeric);
		public static readonly Datatype TinyInt = new Datatype("tinyint", Category.ExactNumeric);
		public static readonly Datatype SmallInt = new Datatype("smallint", Category.ExactNumeric);
		public static readonly Datatype Int = new Datatype("int", Category.ExactNumeric);
		public static readonly Datatype Bigint = new Datatype("bigint", Category.ExactNumeric);
		public static readonly Datatype Decimal = new Datatype("decimal", Category.ExactNumeric);
		public static readonly Datatype Numeric = new Datatype("numeric", Category.ExactNumeric);
		public static readonly Datatype Money = new Datatype("money", Category.ExactNumeric);
		public static readonly Datatype SmallMoney = new Datatype("smallmoney", Category.ExactNumeric);
		public static readonly Datatype Float = new Datatype("float", Category.ApproximateNumeric);
		public static readonly Datatype Real = new Datatype("real", Category.ApproximateNumeric);
		public static readonly Datatype Date = new Datatype("date", Category.Temporal);
		public static readonly Datatype Time = new Datatype("time", Category.Temporal);
		public static readonly Datatype DateTime = new Datatype("datetime", Category.Temporal);
		public static readonly Datatype DateTime2 = new Datatype("datetime2", Category.Temporal);
		public static readonly Datatype SmallDateTime = new Datatype("smalldatetime", Category.Temporal);
		public static readonly Datatype DateTimeOffset = new Datatype("datetimeoffset", Category.Temporal);
		public static readonly Datatype Char = new Datatype("char", Category.Textual);
		public static readonly Datatype VarChar = new Datatype("varchar", Category.Textual);
		public static readonly Datatype Text = new Datatype("text", Category.Textual);
		public static readonly Datatype NChar = new Datatype("nchar", Category.Textual);
		public static readonly Datatype NVarchar = new Datatype("nvarchar", Category.Textual);
		public static readonly Datatype NText = new Datatype("ntext", Category.Textual);
		public static readonly Datatype Binary = new Datatype("binary", Category.Other);
		public static readonly Datatype VarBinary = new Datatype("varbinary", Category.Other);
		public static readonly Datatype Image = new Datatype("image", Category.Other);
		public static readonly Datatype UniqueIdentifier = new Datatype("uniqueidentifier", Category.Other);
		public static readonly Datatype Timestamp = new Datatype("timestamp", Category.Other);
		public static readonly Datatype Xml = new Datatype("xml", Category.Other);
		public static readonly Datatype SqlVariant = new Datatype("sql_variant", Category.Other);

		private Datatype(string sqlDatatype, Category type)
		{
			this.SQLDatatype = sqlDatatype;
			this.Type = type;
			byName.Add(sqlDatatype, this);
		}

		/// <summary>
		/// The type's name as SQL Server writes it, e.g. "nvarchar".
		/// </summary>
		public string SQLDatatype { get; }

		public Category Type { get; }

		/// <summary>
		/// The Datatype of a server type name (any case); a name it does not know throws.
		/// </summary>
		public static explicit operator Datatype(string sqlDatatype)
		{
			if (sqlDatatype != null && byName.TryGetValue(sqlDatatype, out Datatype result))
			{
				return result;
			}
			throw new ArgumentException($"Unknown SQL datatype “{sqlDatatype}”.", nameof(sqlDatatype));
		}

		public override string ToString()
		{
			return this.SQLDatatype;
		}
	}
}
