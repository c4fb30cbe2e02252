namespace MelsaLor.Framework.Constants
{
    public static class AppConstant
    {
        // Joins the ids a report keeps in one text column; callers split on its first character.
        public const string DefaultSerializeSeparator = ",";
    }
}
