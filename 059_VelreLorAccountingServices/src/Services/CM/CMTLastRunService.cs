using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    /// <summary>
    /// Hands out sequential run numbers stored in the general record.
    /// </summary>
    public class CMTLastRunService : ICMTLastRunService
    {
        private readonly ICMTGeneralRepository _generalRepository;
        private static readonly object _lastRunLock = new object();

        public CMTLastRunService(ICMTGeneralRepository generalRepository)
        {
            _generalRepository = generalRepository;
        }

        /// <summary>
        /// Gets last_run and then increments it by 1
        /// </summary>
        /// <returns>``uint` of the current last run</returns>
        public uint GetAndIncrementLastRun()
        {
            // This is read, increment, then write, done under a lock so callers in this process
            // receive distinct numbers. An increment at uint.MaxValue wraps to 0 unless the project
            // checks arithmetic overflow.
            uint lastRunToBeUpdated;
            lock (_lastRunLock)
            {
                var _general = _generalRepository.Get();
                lastRunToBeUpdated = _general.Last_Run;
                _general.Last_Run++;
                _generalRepository.Update(_general);
            }

            // The value before the increment is returned. With Last_Run at 5, the caller gets 5
            // and 6 is stored.
            return lastRunToBeUpdated;
        }

        /// <summary>
        /// Works the same way as GetAndIncrementLastRun, but for the cash detail run counter.
        /// </summary>
        public uint GetAndIncrementLastCashDetailRun()
        {
            uint lastRunToBeUpdated;
            lock (_lastRunLock)
            {
                var _general = _generalRepository.Get();
                lastRunToBeUpdated = _general.Last_Cash_Detail_Run;
                _general.Last_Cash_Detail_Run++;
                _generalRepository.Update(_general);
            }

            return lastRunToBeUpdated;
        }
    }
}
