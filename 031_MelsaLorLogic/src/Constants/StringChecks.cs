namespace MelsaLor.Logic
{
    /// <summary>
    /// Tells whether two strings (a join type and a join-type name) are equal.
    /// </summary>
    public static class StringChecks
    {
        public static bool AreEqual(string left, string right)
        {
            return string.Equals(left, right);
        }
    }
}
