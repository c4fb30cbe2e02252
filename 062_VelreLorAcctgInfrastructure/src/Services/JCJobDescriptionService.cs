/*
 * Returns a job's description, or String.Empty when the repository finds no record. The same
 * repository instance is stored under both its specific interface and its generic IRepository
 * interface, and lookups go through the generic one.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class JCJobDescriptionService : IJCJobDescriptionService
    {
        private readonly IJCJobDescriptionRepository _jcJobDescriptionRepository;
        private readonly IRepository<JCJobDescription, string> _baseJCJobDescriptionRepository;

        public JCJobDescriptionService(IJCJobDescriptionRepository jcJobDescriptionRepository)
        {
            _jcJobDescriptionRepository = jcJobDescriptionRepository;
            _baseJCJobDescriptionRepository = _jcJobDescriptionRepository;
        }

        public string GetJobDescriptionByJob(string job)
        {
            JCJobDescription date = _baseJCJobDescriptionRepository.Get(job);

            // A null record yields String.Empty, so callers never receive null from this method.
            if (date != null)
                return date.Description;

            return String.Empty;
        }
    }
}
