using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingServices.Properties
{
    /// <summary>
    /// The field names the validators put in their messages, as custom description codes that ApplyCustomDescriptions turns into the site's labels.
    /// </summary>
    public static class ResourceStrings
    {
        public static readonly string Job = "[" + CustomDescriptionCodeStringConstants.JCJob + "F]";
        public static readonly string Extra = "[" + CustomDescriptionCodeStringConstants.JCExtra + "F]";
        public static readonly string CostCode = "[" + CustomDescriptionCodeStringConstants.JCCostCode + "F]";
        public static readonly string Category = "[" + CustomDescriptionCodeStringConstants.JCCategory + "F]";
    }
}
