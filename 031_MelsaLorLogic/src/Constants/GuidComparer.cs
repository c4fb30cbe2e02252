using System.Collections.Generic;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Compares two values of one type (ids, access rights) by their default equality.
    /// </summary>
    public static class GuidComparer
    {
        public static bool mpv<T>(T left, T right)
        {
            return EqualityComparer<T>.Default.Equals(left, right);
        }
    }
}
