namespace MelsaLor.Logic
{
    /// <summary>Reads the settings' stored text as a flag.</summary>
    public static class BoolUtility
    {
        public static bool ConvertStringToBool(string value)
        {
            return bool.TryParse(value, out var result) ? result : value == "1";
        }
    }
}
