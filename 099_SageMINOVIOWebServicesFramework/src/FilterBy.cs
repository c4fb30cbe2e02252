/*
 * Describes one filter condition as a field name, an operator and a text value. A new instance
 * starts with empty strings and Equal, so Name and Value are not null until set so, and the value
 * stays text whatever the field's type.
 */
namespace Sage.MINOVIO.WebServices.Framework
{
    public class FilterBy
    {
        public FilterBy()
        {
            _fieldName = "";
            _operator = FilterOperator.Equal;
            _value = "";
        }

        string _fieldName;
        public string Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }

        FilterOperator _operator;
        public FilterOperator Operator
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }


        string _value;
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

    }
}
