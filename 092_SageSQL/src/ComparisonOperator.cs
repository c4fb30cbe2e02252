/*
 * Defines a closed set of comparison operators, each holding the symbol text that ToString returns
 * and the datatype categories it may be applied to. Text converts implicitly into an operator by
 * lowercasing it, deleting spaces and matching it against a list of aliases. An operator converts
 * back to text through ToString. Every constructor is private, so the static fields below are the
 * only instances this code creates and can be compared by reference.
 */
using System;

namespace Sage.SQL
{
	public class ComparisonOperator
	{
		/// <summary>
		/// The category sets differ even between related operators: Equals and NotEquals leave out
		/// ApproximateNumeric, GreaterThan, LessThan, Between and NotBetween include it, and the
		/// or-equal-to forms, In and NotIn leave it out.
		/// </summary>
		public static readonly ComparisonOperator Equals               = new ComparisonOperator( "="             , Datatype.Category.ExactNumeric | Datatype.Category.Temporal | Datatype.Category.Textual | Datatype.Category.Other );
		public static readonly ComparisonOperator NotEquals            = new ComparisonOperator( "!="            , Datatype.Category.ExactNumeric | Datatype.Category.Temporal | Datatype.Category.Textual | Datatype.Category.Other );
		public static readonly ComparisonOperator GreaterThan          = new ComparisonOperator( ">"             , Datatype.Category.ExactNumeric | Datatype.Category.ApproximateNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		public static readonly ComparisonOperator LessThan             = new ComparisonOperator( "<"             , Datatype.Category.ExactNumeric | Datatype.Category.ApproximateNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		public static readonly ComparisonOperator GreaterThanOrEqualTo = new ComparisonOperator( ">="            , Datatype.Category.ExactNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		public static readonly ComparisonOperator LessThanOrEqualTo    = new ComparisonOperator( "<="            , Datatype.Category.ExactNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		public static readonly ComparisonOperator Between              = new ComparisonOperator( "BETWEEN"       , Datatype.Category.ExactNumeric | Datatype.Category.ApproximateNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		public static readonly ComparisonOperator NotBetween           = new ComparisonOperator( "NOT BETWEEN"   , Datatype.Category.ExactNumeric | Datatype.Category.ApproximateNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		public static readonly ComparisonOperator In                   = new ComparisonOperator( "IN"            , Datatype.Category.ExactNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		public static readonly ComparisonOperator NotIn                = new ComparisonOperator( "NOT IN"        , Datatype.Category.ExactNumeric | Datatype.Category.Temporal | Datatype.Category.Textual );
		/// <summary>
		/// The null tests take Category.Any, so they are the only operators here listed for every
		/// category.
		/// </summary>
		public static readonly ComparisonOperator IsNull               = new ComparisonOperator( "IS NULL"       , Datatype.Category.Any );
		public static readonly ComparisonOperator IsNotNull            = new ComparisonOperator( "IS NOT NULL"   , Datatype.Category.Any );
		/// <summary>
		/// Each symbol, once lowercased and stripped of spaces, matches one of its own aliases
		/// below, so ToString followed by the string conversion returns the same operator; for
		/// example "NOT BETWEEN" becomes "notbetween" and then NotBetween.
		/// </summary>
		public static readonly ComparisonOperator SoundsLike           = new ComparisonOperator( "SOUNDSLIKE"    , Datatype.Category.Textual );
		public static readonly ComparisonOperator Like                 = new ComparisonOperator( "LIKE"          , Datatype.Category.Textual );
		public static readonly ComparisonOperator NotLike              = new ComparisonOperator( "NOT LIKE"      , Datatype.Category.Textual );
		public static readonly ComparisonOperator Contains             = new ComparisonOperator( "CONTAINS"      , Datatype.Category.Textual );
		public static readonly ComparisonOperator DoesNotContain       = new ComparisonOperator( "DOESNOTCONTAIN", Datatype.Category.Textual );
		public static readonly ComparisonOperator StartsWith           = new ComparisonOperator( "STARTSWITH"    , Datatype.Category.Textual );
		public static readonly ComparisonOperator EndsWith             = new ComparisonOperator( "ENDSWITH"      , Datatype.Category.Textual );
		public static readonly ComparisonOperator IsToday              = new ComparisonOperator( "ISTODAY"       , Datatype.Category.Temporal );
		public static readonly ComparisonOperator IsThisWeek           = new ComparisonOperator( "ISTHISWEEK"    , Datatype.Category.Temporal );
		public static readonly ComparisonOperator IsNotNullOrEmpty     = new ComparisonOperator( "ISNOTNULLOREMPTY"    , Datatype.Category.Textual );

		/// <summary>
		/// Calling ToLowerInvariant on a null string throws NullReferenceException, so a null
		/// string can't be converted.
		/// </summary>
		public static implicit operator ComparisonOperator( string comparisonOperator )
		{
			// Only the space character is removed, not tabs or other whitespace, so "Is Not Null"
			// becomes "isnotnull" and gives IsNotNull, and "< >" becomes "<>" and gives NotEquals.
			switch( comparisonOperator.ToLowerInvariant().Replace( " ", string.Empty ) )
			{
				case "="             :
				case "=="            :
				case "equal"         :
				case "equals"        :
				case "eq"            :
				case "equ"           :
				// A bare "is" means equality, while "is null" becomes "isnull" after normalizing
				// and is matched further down as IsNull.
				case "is"            :
					return ComparisonOperator.Equals;
				case "!="            :
				case "≠"             :
				case "¬="            :
				case "notequal"      :
				case "notequals"     :
				case "doesnotequal"  :
				case "ne"            :
				case "neq"           :
				case "<>"            :
				case "isnot"         :
					return ComparisonOperator.NotEquals;
				case ">"             :
				case "greaterthan"   :
				case "gt"            :
				case "gtr"           :
				// "after" and "before" let date conditions read naturally while still giving
				// GreaterThan and LessThan.
				case "after"         :
					return ComparisonOperator.GreaterThan;
				case "<"             :
				case "lessthan"      :
				case "lt"            :
				case "lss"           :
				case "before"        :
					return ComparisonOperator.LessThan;
				case ">="            :
				case "≥"             :
				case "greaterthanorequalto"     :
				case "greaterthanorequal"       :
				case "ge"                       :
				case "gte"                      :
				case "geq"                      :
				// The reversed spellings "=>" and "=<" are accepted as aliases of ">=" and "<=".
				case "=>"                       :
					return ComparisonOperator.GreaterThanOrEqualTo;
				case "<="            :
				case "≤"             :
				case "lessthanorequalto"        :
				case "lessthanorequal"          :
				case "le"                       :
				case "lte"                      :
				case "leq"                      :
				case "=<"                       :
					return ComparisonOperator.LessThanOrEqualTo;
				// Several words, such as "within" and "inside", are accepted for BETWEEN.
				case "between"       :
				case "lieswithin"    :
				case "within"        :
				case "inside"        :
				case "betwixt"       :
					return ComparisonOperator.Between;
				case "notbetween"    :
				case "!between"      :
				case "¬between"      :
				case "liesoutside"   :
				case "outside"       :
					return ComparisonOperator.NotBetween;
				// Both the bare keyword and the "is" form are accepted, so "is one of" becomes
				// "isoneof" and gives In.
				case "in"            :
				case "oneof"         :
				case "isin"          :
				case "isoneof"       :
					return ComparisonOperator.In;
				case "notin"         :
				case "notoneof"      :
				case "isnotin"       :
				case "isnotoneof"    :
				case "¬in"           :
				case "!in"           :
					return ComparisonOperator.NotIn;
				// ToLowerInvariant leaves "∅" unchanged, so the empty-set sign can stand in for
				// the word null in any of these forms.
				case "isnull"        :
				case "equalsnull"    :
				case "==null"        :
				case "=null"         :
				case "eqnull"        :
				case "equnull"       :
				case "is∅"           :
				case "equals∅"       :
				case "==∅"           :
				case "=∅"            :
				case "eq∅"           :
				case "equ∅"          :
					return ComparisonOperator.IsNull;
				case "isnotnull"     :
				case "notequalsnull" :
				case "doesnotequalnull" :
				case "!=null"        :
				case "≠null"         :
				case "¬null"         :
				case "<>null"        :
				case "nenull"        :
				case "neqnull"       :
				case "isnot∅"        :
				case "notequals∅"    :
				case "doesnotequal∅" :
				case "!=∅"           :
				case "≠∅"            :
				case "¬∅"            :
				case "<>∅"           :
				case "ne∅"           :
				case "neq∅"          :
					return ComparisonOperator.IsNotNull;
				// "soundex" and "~" are accepted as aliases for SOUNDSLIKE.
				case "soundslike"   :
				case "soundex"      :
				case "~"            :
					return ComparisonOperator.SoundsLike;
				case "like":
					return ComparisonOperator.Like;
				case "notlike":
				case "!like":
				case "¬like":
					return ComparisonOperator.NotLike;
				case "contains":
				case "includes":
					return ComparisonOperator.Contains;
				case "doesnotcontain"   :
				case "!contains"        :
				case "¬contains"        :
				case "excludes"         :
					return ComparisonOperator.DoesNotContain;
				case "startswith":
				case "startwith":
				// "left" and "right" are aliases for StartsWith and EndsWith, not for a join or a
				// function call.
				case "left":
					return ComparisonOperator.StartsWith;
				case "endswith":
				case "endwith":
				case "right":
					return ComparisonOperator.EndsWith;
				// A bare "today" or "thisweek" counts as the whole comparison, since these
				// operators take no operand text.
				case "today":
				case "istoday":
				case "=today":
				case "equaltoday":
				case "equalstoday":
				case "eqtoday":
				case "equtoday":
					return ComparisonOperator.IsToday;
				case "thisweek":
				case "isthisweek":
				case "inthisweek":
				case "=thisweek":
				case "equalthisweek":
				case "equalsthisweek":
				case "eqthisweek":
				case "equthisweek":
					return ComparisonOperator.IsThisWeek;
				case "isnotnullorempty":
				case "isneithernullnorempty":
				case "isneithernullorempty":
					return ComparisonOperator.IsNotNullOrEmpty;
			}
			// Text that matches no alias throws instead of falling back to a default operator.
			throw new NotImplementedException( "Unknown Sage.SQL.ComparisonOperator." );
		}

		/// <summary>
		/// The conversion calls ToString on its argument, so converting a null operator throws
		/// NullReferenceException.
		/// </summary>
		public static implicit operator string( ComparisonOperator comparisonOperator )
		{
			return comparisonOperator.ToString();
		}

		public override string ToString()
		{
			// The stored symbol is the only text an operator exposes, because Symbol itself is
			// private.
			return Symbol;
		}

		#region "Properties"

		private string Symbol { get; set; }
		/// <summary>
		/// The value is a combination of Category flags joined with |, so one operator can be
		/// listed for several datatype groups at once.
		/// </summary>
		public Datatype.Category CompatibleDatatypes { get; private set; }

		#endregion "Properties"

		#region "Constructors & destructor"

		private ComparisonOperator( string symbol )
		{
			Symbol = symbol;
		}

		/// <summary>
		/// Every static field above is built through this constructor, so each instance has both a
		/// symbol and a category set.
		/// </summary>
		private ComparisonOperator( string symbol, Datatype.Category compatibleDatatypes )
		{
			Symbol = symbol;
			CompatibleDatatypes = compatibleDatatypes;
		}

		private ComparisonOperator()
		{}

		#endregion "Constructors & destructor"
	}
}
