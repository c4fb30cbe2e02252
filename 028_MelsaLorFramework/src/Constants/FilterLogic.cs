namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Logic joining a conditional operator's filter fields.
    /// </summary>
    public static class FilterLogic
    {
        public const string OR = FilterGenerator.Or;
    }
}
