// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// One "field op value" term of a data filter, built by FilterBuilder and read by the cursors and the native
	/// filter manager. When ValueIsFieldNumber is set the value is the number of the field compared against.
	/// </summary>
	public class ValueFilter
	{
		public int _fieldNumber;
		public object _value;
		public bool _valueIsFieldNumber;
		public FilterCompareOperator _compareOperator;
		public FilterConnector _connector;

		public ValueFilter()
		{
		}

		/// <summary>Copies another filter's terms (the native filter wraps the filter it is given).</summary>
		public ValueFilter(ValueFilter other)
		{
			_fieldNumber = other._fieldNumber;
			_value = other._value;
			_valueIsFieldNumber = other._valueIsFieldNumber;
			_compareOperator = other._compareOperator;
			_connector = other._connector;
		}

		public int FieldNumber { get { return _fieldNumber; } }

		public object Value { get { return _value; } }

		public bool ValueIsFieldNumber { get { return _valueIsFieldNumber; } }

		public FilterCompareOperator Operator { get { return _compareOperator; } }

		public FilterConnector Connector { get { return _connector; } }
	}
}
