using System.Linq;

namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Compares the lines of a change request pricing grid.
    /// </summary>
    public static class GridLineHelper
    {
        /// <summary>
        /// True when every public readable property of the two entities holds equal values.
        /// </summary>
        public static bool EntitiesEqual<T, K>(T first, T second)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            if (first == null || second == null)
            {
                return false;
            }

            return typeof(T).GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .All(p => Equals(p.GetValue(first), p.GetValue(second)));
        }
    }
}
