/*
 * Exposes merchant account lookups and saving, reading through the merchant repository and writing
 * through the unit of work. The repository is registered with the unit of work at construction,
 * before any save can be called.
 */
using VelreLor.AccountingCore.Interfaces;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Services
{
    public class SagePaymentSettingsService : ISagePaymentSettingsService
    {
        private readonly IMerchantAccountRepository _merchantRepository;
        private readonly IRepositoryUnitOfWork _unitOfWork;

        public SagePaymentSettingsService(
            IMerchantAccountRepository merchantRepository,
            IRepositoryUnitOfWork unitOfWork
        )
        {
            _merchantRepository = merchantRepository;
            _unitOfWork = unitOfWork;
            _unitOfWork.RegisterRepository(_merchantRepository);
        }

        public IEnumerable<MerchantAccount> GetAllMerchantsInBankAccountOrder()
        {
            return _merchantRepository.GetAllInBankAccountOrder();
        }

        public MerchantAccount GetMerchantByBankAccount(string bankAccount)
        {
            return _merchantRepository.GetByBankAccount(bankAccount);
        }

        public void InitializeNewMerchant(MerchantAccount merchant)
        {
            // Initialization runs only when the repository also implements the generic IRepository
            // keyed by string; otherwise the merchant is left untouched and no error is raised.
            if (_merchantRepository is IRepository<MerchantAccount, string> allColumnsRepository)
                allColumnsRepository.Initialize(merchant);
        }

        public IEnumerable<MerchantAccount> GetAllMerchants()
        {
            return _merchantRepository.GetAll();
        }

        /// <summary>
        /// Entities are passed to the unit of work rather than to the merchant repository.
        /// </summary>
        public void SaveChanges(List<IEntityBase> entities)
        {
            _unitOfWork.Save(entities);
        }
    }
}
