namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// ICountryCodeService contains methods that gain access to Country Code information.
    /// </summary>
    public interface ICountryCodeService
    {
        /// <summary>
        /// Gets the country code for a given application
        /// </summary>
        int GetCountryCode(string application);
    }
}
