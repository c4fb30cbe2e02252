using System.Collections.Generic;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Tells whether two values of one type (ids) are equal by their default equality.
    /// </summary>
    public static class GuidComparer2
    {
        public static bool mpz<T>(T left, T right)
        {
            return EqualityComparer<T>.Default.Equals(left, right);
        }
    }
}
