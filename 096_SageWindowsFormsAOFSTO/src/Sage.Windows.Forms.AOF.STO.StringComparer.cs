// Helper source appended to the style chooser that StylerChooserCompiler compiles: a [Column] of string type in a criterion becomes a StringComparer, so it compares with ==, !=, <, >, <= and >= regardless of case.
namespace Sage.Windows.Forms.AOF.STO
{
	public class StringComparer
	{
		private string _value;

		public StringComparer(string value)
		{
			_value = value == null ? "" : value;
		}

		private static int Compare(StringComparer a, string b)
		{
			return string.Compare(a == null ? null : a._value, b, System.StringComparison.CurrentCultureIgnoreCase);
		}

		public static bool operator ==(StringComparer a, string b) { return Compare(a, b) == 0; }
		public static bool operator !=(StringComparer a, string b) { return Compare(a, b) != 0; }
		public static bool operator <(StringComparer a, string b) { return Compare(a, b) < 0; }
		public static bool operator >(StringComparer a, string b) { return Compare(a, b) > 0; }
		public static bool operator <=(StringComparer a, string b) { return Compare(a, b) <= 0; }
		public static bool operator >=(StringComparer a, string b) { return Compare(a, b) >= 0; }

		public override bool Equals(object obj)
		{
			return Compare(this, obj == null ? null : obj.ToString()) == 0;
		}

		public override int GetHashCode()
		{
			return _value.ToUpperInvariant().GetHashCode();
		}

		public override string ToString()
		{
			return _value;
		}
	}
}
