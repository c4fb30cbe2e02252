/*
 * Describes one comparison in a filter: the operator text, the data type it applies to, the value
 * to compare, a separate in-memory form of that value, the comparison type, an evaluator component
 * and a negative key. Every member is a plain get/set pair over a backing field with no
 * validation, so any reference-typed property stays null unless the code filling it sets it.
 * Nothing keeps Value and ValueOnMemory in step.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models
{
    public class ComparisonOperator
    {
        private string _operator;
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        private string _telteraType;
        public string TelteraDataType
        {
            get { return _telteraType; }
            set { _telteraType = value; }
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private string _valueOnMemory;
        public string ValueOnMemory
        {
            get { return _valueOnMemory; }
            set { _valueOnMemory = value; }
        }

        private ComparisonType _comparisonType;
        public ComparisonType ComparisonType
        {
            get { return _comparisonType; }
            set { _comparisonType = value; }
        }

        private Components.ComparisonEvaluator _evaluator;
        public Components.ComparisonEvaluator Evaluator
        {
            get { return _evaluator; }
            set { _evaluator = value; }
        }

        private string _negativeKey;
        public string NegativeKey
        {
            get { return _negativeKey; }
            set { _negativeKey = value; }
        }
    }
}
