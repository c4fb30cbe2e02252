namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Foil Logic Type
    /// </summary>
    public enum ComparisonType
    {
        /// <summary>
        /// Values are explicit, and Field is the default.
        /// </summary>
        Field = 0,

        Value = 1,

        NoneValue = 2,

        SpecificValue = 3,

        // Kinds of join comparison: an operator between two fields, or a null check.
        Operator = 4,
        CheckNull = 5,

        // Kinds of comparison operator, as ComparisonOperatorManager registers them.
        BINARY_EQUAL = 100,
        BINARY_GREATER_THAN = 101,
        BINARY_GREATER_THAN_OR_EQUAL = 102,
        BINARY_LESS_THAN = 103,
        BINARY_LESS_THAN_OR_EQUAL = 104,
        BINARY_NOT_EQUAL = 105,
        BLANK_CONDITION = 106,
        CATEGORY_BOOLEAN_FALSE = 107,
        CATEGORY_BOOLEAN_TRUE = 108,
        CATEGORY_EQUAL = 109,
        CATEGORY_GREATER_THAN = 110,
        CATEGORY_GREATER_THAN_EQUAL = 111,
        CATEGORY_LESS_THAN = 112,
        CATEGORY_LESS_THAN_EQUAL = 113,
        CATEGORY_NOT_EQUAL = 114,
        COUNT = 115,
        DATATIME_EQUAL = 116,
        DATETIME_GREATER_THAN = 117,
        DATETIME_GREATER_THAN_OR_EQUAL = 118,
        DATETIME_LESS_THAN = 119,
        DATETIME_LESS_THAN_OR_EQUAL = 120,
        DATETIME_NOT_EQUAL = 121,
        NOT_BLANK_CONDITION = 122,
        NOT_NULL_CONDITION = 123,
        NULL_CONDITION = 124,
        NUMERIC_EQUAL = 125,
        NUMERIC_GREATER_THAN = 126,
        NUMERIC_GREATER_THAN_OR_EQUAL = 127,
        NUMERIC_LESS_THAN = 128,
        NUMERIC_LESS_THAN_OR_EQUAL = 129,
        NUMERIC_NOT_EQUAL = 130,
        RELATIONAL_OPERATOR_EQUAL = 131,
        RELATIONAL_OPERATOR_GREATER_THAN = 132,
        RELATIONAL_OPERATOR_GREATER_THAN_OR_EQUAL = 133,
        RELATIONAL_OPERATOR_LESS_THAN = 134,
        RELATIONAL_OPERATOR_LESS_THAN_OR_EQUAL = 135,
        RELATIONAL_OPERATOR_NOT_EQUAL = 136
    }
}
