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

        // Kinds of join comparison: an operator between two fields (also read as Comparison or
        // Common), a null check, or a test against a constant held by the operator.
        Operator = 4,
        Comparison = Operator,
        Common = Operator,
        CheckNull = 5,
        CompareToConstant = 6,

        // The operators ComparisonOperatorManager registers, each filed under its kind.
        BINARY_EQUAL = Operator,
        BINARY_GREATER_THAN = Operator,
        BINARY_GREATER_THAN_OR_EQUAL = Operator,
        BINARY_LESS_THAN = Operator,
        BINARY_LESS_THAN_OR_EQUAL = Operator,
        BINARY_NOT_EQUAL = Operator,
        BLANK_CONDITION = CompareToConstant,
        CATEGORY_BOOLEAN_FALSE = CompareToConstant,
        CATEGORY_BOOLEAN_TRUE = CompareToConstant,
        CATEGORY_EQUAL = Operator,
        CATEGORY_GREATER_THAN = Operator,
        CATEGORY_GREATER_THAN_EQUAL = Operator,
        CATEGORY_LESS_THAN = Operator,
        CATEGORY_LESS_THAN_EQUAL = Operator,
        CATEGORY_NOT_EQUAL = Operator,
        COUNT = Operator,
        DATATIME_EQUAL = Operator,
        DATETIME_GREATER_THAN = Operator,
        DATETIME_GREATER_THAN_OR_EQUAL = Operator,
        DATETIME_LESS_THAN = Operator,
        DATETIME_LESS_THAN_OR_EQUAL = Operator,
        DATETIME_NOT_EQUAL = Operator,
        NOT_BLANK_CONDITION = CompareToConstant,
        NOT_NULL_CONDITION = CheckNull,
        NULL_CONDITION = CheckNull,
        NUMERIC_EQUAL = Operator,
        NUMERIC_GREATER_THAN = Operator,
        NUMERIC_GREATER_THAN_OR_EQUAL = Operator,
        NUMERIC_LESS_THAN = Operator,
        NUMERIC_LESS_THAN_OR_EQUAL = Operator,
        NUMERIC_NOT_EQUAL = Operator,
        RELATIONAL_OPERATOR_EQUAL = Operator,
        RELATIONAL_OPERATOR_GREATER_THAN = Operator,
        RELATIONAL_OPERATOR_GREATER_THAN_OR_EQUAL = Operator,
        RELATIONAL_OPERATOR_LESS_THAN = Operator,
        RELATIONAL_OPERATOR_LESS_THAN_OR_EQUAL = Operator,
        RELATIONAL_OPERATOR_NOT_EQUAL = Operator
    }
}
