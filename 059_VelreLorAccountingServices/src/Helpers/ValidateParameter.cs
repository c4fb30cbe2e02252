using System;

namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Checks of the arguments the services are built or called with.
    /// </summary>
    public static class ValidateParameter
    {
        /// <summary>
        /// Throws ArgumentNullException naming the parameter when the value is null.
        /// </summary>
        public static void IsNotNull(object value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}
