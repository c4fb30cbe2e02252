namespace MelsaLor.Logic
{
    /// <summary>
    /// Keys under which the report validator files its errors; each is the name of the message it carries.
    /// </summary>
    public static class MessageCodeValue
    {
        public const string InvalidReport_CalculatedFieldContainsInvalidField = "InvalidReport_CalculatedFieldContainsInvalidField";
        public const string InvalidReport_RelationshipContainsInvalidField = "InvalidReport_RelationshipContainsInvalidField";
    }
}
