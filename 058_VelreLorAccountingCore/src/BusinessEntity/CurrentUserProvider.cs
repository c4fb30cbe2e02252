/*
 * Implements ICurrentUserProvider as a plain holder whose CurrentUser is set and read directly.
 */
using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.BusinessEntity
{
    public class CurrentUserProvider : ICurrentUserProvider
    {
        #region properties
        public string CurrentUser { get; set; }
        #endregion
    }
}
