using System;

namespace VelreLor.AccountingCore.SecurityHelpers
{
    /// <summary>
    /// Custom attribute used to define what permissions a specific action or view has based upon task authorizations.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class SageRequiredPermissionAttribute : Attribute
    {
        #region Constructors

        /// <summary>
        /// SageRequiredPermissionAttribute custom attribute constructor.
        /// </summary>
        public SageRequiredPermissionAttribute()
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Company authorizations used to check.
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Job authorization used to check.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// Task authorization used to check.
        /// </summary>
        public string Task { get; set; }

        #endregion Public Properties
    }
}
