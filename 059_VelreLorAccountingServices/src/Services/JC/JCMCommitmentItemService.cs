/*
 * Looks a commitment item up by its document index, passing the number straight to the repository.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Commitment items, found by their document index.
    /// </summary>
    public class JCMCommitmentItemService : IJCMCommitmentItemService
    {
        private readonly IJCMCommitmentItemRepository _commitmentItemRepository;

        public JCMCommitmentItemService(IJCMCommitmentItemRepository commitmentItemRepository)
        {
            _commitmentItemRepository = commitmentItemRepository ?? throw new ArgumentNullException(nameof(commitmentItemRepository));
        }

        /// <summary>
        /// The double index is matched as given; whatever the repository returns for an unknown
        /// index is returned unchanged.
        /// </summary>
        public JCMCommitmentItem GetByDocIndex(double commitmentItemDocIndex)
        {
            return _commitmentItemRepository.GetByCommitmentItemDocIndex(commitmentItemDocIndex);
        }
    }
}
