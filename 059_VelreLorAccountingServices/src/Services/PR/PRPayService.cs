/*
 * Passes pay ID reads, lists, adds, updates and removals straight through to the pay repository.
 * The only checks it adds are null checks on the repository and on the entities given to Add and
 * Update.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PR;

namespace VelreLor.AccountingServices.Services.PR
{
    /// <summary>
    /// The pay IDs of SYSTEM.PRS, read and written through the pay repository.
    /// </summary>
    public class PRPayService : IPRPayService
    {
        private readonly IPRSPayRepository _prsPayRepository;

        public PRPayService(IPRSPayRepository prsPayRepository)
        {
            _prsPayRepository = prsPayRepository ?? throw new ArgumentNullException("prsPayRepository");
        }

        public void Add(PRSPay entity)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            _prsPayRepository.Add(entity);
        }

        public PRSPay Get(PRSPayKey key)
        {
            // A key with no stored pay ID gives whatever the repository returns, with no not-found
            // check here.
            return _prsPayRepository.Get(key);
        }

        public IEnumerable<PRSPay> GetList()
        {
            return _prsPayRepository.GetList();
        }

        public IEnumerable<PRSPay> GetList(int take)
        {
            return _prsPayRepository.GetList(take);
        }

        public void Remove(PRSPayKey key)
        {
            _prsPayRepository.Remove(key);
        }

        public void Update(PRSPay entity)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            _prsPayRepository.Update(entity);
        }
    }
}
