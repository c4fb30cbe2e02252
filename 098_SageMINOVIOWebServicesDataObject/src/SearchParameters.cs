using System;
using System.Xml.Serialization;

namespace Sage.MINOVIO.WebServices.DataObjects
{
    /// <summary>
    /// Simply defines an operator to use between a field name and a value.  The Operator enum is used by the SearchField
    /// to define whether the field being tested must equal the value, be greaterthanequals or lessthanequals the value, or
    /// begin with the value.
    /// </summary>
    public enum OperatorValue
    {
        /// <summary>
        /// Members are numbered from zero in this order, so inserting or reordering members changes
        /// the numeric value of later ones.
        /// </summary>
        Equals, NotEquals, GreaterThanEquals, LessThanEquals, Begins, Contains
    }

    /// <summary>
    /// An object that defines a search parameter. It is a combination of:
    /// 1.  A field name
    /// 2.  An Operator (=, Begins with,  &lt; or  &gt;)
    /// 3.  A value to search for within fields of the SString type.
    /// For example:  SearchField("LastName", Operator.Equals, "Smith") finds last names that equal Smith.
    /// Or:  SearchField("LastName", Operator.Begins, "B") finds all last names that begin with "B".
    /// </summary>
    public class SearchField
    {
        /// <summary>
        /// With nothing set, Operator is Equals, the zero member, and Name and Value are null.
        /// </summary>
        private string _fieldName;
        private OperatorValue _operator;
        private string _value;

        public string Name { get => _fieldName; set => _fieldName = value; }
        public OperatorValue Operator { get => _operator; set => _operator = value; }
        public string Value { get => _value; set => _value = value; }

    }
}
