namespace MelsaLor.Logic
{
    public static class NullableBoolDefaults
    {
        /// <summary>
        /// Gives an unset flag the default value of bool (false); a set flag is kept.
        /// </summary>
        public static void Initialize(ref bool? value)
        {
            value = value ?? default(bool);
        }
    }
}
