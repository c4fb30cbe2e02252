/*
 * Describes one column of a table or result set: name, datatype, nullability, length bounds,
 * scale, precision and value bounds. The public constructors chain down to the nine-argument one
 * and leave any unspecified bound null. FromReader fills columns from a Reader's schema table
 * through the internal setters, keyed by column name. FormatString chooses a composite format
 * string for the column's values from its datatype's category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace Sage.SQL
{
	public class Column
	{
		/// <summary>
		/// With this form, Nullable stays false, Ordinal is zero, and every length, scale,
		/// precision and value bound stays null.
		/// </summary>
		public Column(string name, Datatype datatype)
		{
			this.Name = name;
			this.Datatype = datatype;
		}

		/// <summary>
		/// Omitted arguments leave the column nullable, with no length bounds; scale, precision and
		/// the value bounds always stay null.
		/// </summary>
		public Column(string columnName, Datatype dataType, bool isNullable = true, int? minLength = null, int? maxLength = null)
			: this(columnName, dataType, isNullable, minLength, maxLength, null, null, null, null)
		{
		}

		/// <summary>A column with a length range, as the generated views name the arguments (name, datatype, nullable).</summary>
		public Column(string name, Datatype datatype, bool nullable, int minLength, int maxLength)
			: this(name, datatype, nullable, minLength, maxLength, null, null, null, null)
		{
		}

		/// <summary>A column of the given size (its maximum length).</summary>
		public Column(string name, Datatype datatype, int size, bool isNullable)
			: this(name, datatype, isNullable, null, size)
		{
		}

		public Column(string name, Datatype datatype, bool nullable, int? minLength, int? maxLength, int? scale, int? precision, decimal? minValue, decimal? maxValue)
		{
			this.Name = name;
			this.Datatype = datatype;
			this.Nullable = nullable;
			this.MinLength = minLength;
			this.MaxLength = maxLength;
			this.Scale = scale;
			this.Precision = precision;
			this.MinValue = minValue;
			this.MaxValue = maxValue;
		}

		public string Name { get; internal set; }
		public int Ordinal { get; internal set; }
		public Datatype Datatype { get; internal set; }
		public bool Nullable { get; internal set; }
		public int? MinLength { get; set; }
		public int? MaxLength { get; set; }
		public int? Scale { get; set; }
		public int? Precision { get; set; }
		public decimal? MinValue { get; set; }
		public decimal? MaxValue { get; set; }
		public string FormatString
		{
			get
			{
				switch (this.Datatype.Type)
				{
					case SQL.Datatype.Category.ExactNumeric:
						// A Decimal column gets ten zero-padded integer digits and five decimals,
						// so 12.5 formats as 0000000012.50000. An integer part longer than ten
						// digits still prints in full.
						if (this.Datatype == SQL.Datatype.Decimal)
						{
							return "{0:0000000000.00000}";
						}
						else
						{
							return "{0}";
						}
					// Approximate-numeric columns take the same padded five-decimal format as
					// Decimal.
					case SQL.Datatype.Category.ApproximateNumeric:
						// An approximate-numeric column without a scale is read as scale zero.
						Decimal d = this.Scale.GetValueOrDefault();
						if (d >= 1)
						{
							return "{0:0000000000.00000}";
						}
						else
						{
							return "{0:0000000000.00000}";
						}
				}
				// Every other category formats with plain {0}.
				return "{0}";
			}
		}

		/// <summary>
		/// Parameterless form for FromReader, which sets each property through its setter.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors"), SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		internal Column()
		{
		}

		public static Dictionary<string, Column> FromReader(Reader reader, int skip)
		{
			Dictionary<string, Column> result = new Dictionary<string, Column>();
			using (DataTable t = reader.SqlDataReader.GetSchemaTable())
			{
				foreach (DataRow r in t.Rows)
				{
					// Schema rows come in column order, and the first skip of them are dropped.
					// For example, skip 2 drops columns 0 and 1, while zero or a negative skip
					// keeps all.
					if (skip-- > 0)
					{
						continue;
					}
					Column c = new Column();
					c.Nullable = (bool)r["AllowDBNull"];
					c.Name = (string)r["ColumnName"];
					// Ordinal is read from the schema, so kept columns keep their position in the
					// full result set.
					c.Ordinal = (int)r["ColumnOrdinal"];
					c.MaxLength = (int)r["ColumnSize"];
					c.Datatype = (Datatype)(string)r["DataTypeName"];
					// The schema table holds NumericPrecision and NumericScale as short and
					// ColumnSize as int, which these casts rely on.
					c.Precision = (short)r["NumericPrecision"];
					c.Scale = (short)r["NumericScale"];
					// Dictionary.Add throws ArgumentException when two result columns share a
					// name.
					result.Add(c.Name, c);
				}
			}
			return result;
		}
	}
}
