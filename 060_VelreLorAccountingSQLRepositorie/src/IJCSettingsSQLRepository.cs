using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface used to define the operations of the JC settings repository.
    /// </summary>
    /// <seealso cref="IApplicationSettingsSQLRepository" />
    public interface IJCSettingsSQLRepository : IApplicationSettingsSQLRepository
    {
        /// <summary>
        /// Gets the JC settings.
        /// </summary>
        /// <returns>
        /// Collection of JC Settings
        /// </returns>
        /// <remarks>
        /// Lives on the ValidationController from the previous system. The select properties were breaking the obfuscation because the Thin entity
        /// does not contain the necessary properties to create an HMAC. This new View object is a copy of the Thin object except it contains one more selectable field
        /// (hmac_check).
        /// </remarks>
        JCM_MASTER__JC_COST_CONTROLS_VIEW GetJCSettings();
    }
}
