namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    /// <summary>
    /// Provides notifications of replicator state changes.
    /// </summary>
    public interface IReplicatorStateService
    {
        /// <summary>
        /// Determines whether ready for static data observation.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the replicator is ready for static data observation; otherwise, <c>false</c>.
        /// </returns>
        bool IsReadyForStaticDataObservation();
    }
}
