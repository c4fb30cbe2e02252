/*
 * Returns one job cost commitment with its vendor name attached, and the item rows of a
 * commitment. The commitment and its items come from injected repositories. The vendor name comes
 * from an APVendorRepository created inside the call, which is not supplied through the
 * constructor.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.Services.JC
{
    public class JCCommitmentService : IJCCommitmentService
    {
        private readonly IJCMCommitmentRepository _jcmCommitmentRepository;
        private readonly IJCMCommitmentItemForListRepository _jcmCommitmentItemForListRepository;

        public JCCommitmentService(IJCMCommitmentRepository jcMCommitmentRepository, IJCMCommitmentItemForListRepository jcmCommitmentItemForListRepository)
        {
            // Both repositories are required, and a null argument fails construction at once.
            _jcmCommitmentRepository = jcMCommitmentRepository ?? throw new ArgumentNullException("jcMCommitmentRepository");
            _jcmCommitmentItemForListRepository = jcmCommitmentItemForListRepository ?? throw new ArgumentNullException("jcmCommitmentItemForListRepository");
        }

        public JCMCommitmentBusEntity GetCommitment(string commitment)
        {
            JCMCommitmentKey jcmCommitmentKey = new JCMCommitmentKey();
            jcmCommitmentKey.Commitment = commitment;

            JCMCommitmentBusEntity busEntity = new JCMCommitmentBusEntity();

            // The entity is returned even when no commitment matches; Commitment is then null and
            // VendorName is unset.
            busEntity.Commitment = _jcmCommitmentRepository.Get(jcmCommitmentKey);

            if (busEntity.Commitment != null && string.IsNullOrEmpty(busEntity.Commitment.Vendor) == false)
            {
                APVendorRepository apVendorRepo = new APVendorRepository();
                VelreLor.AccountingCore.Entities.APVendor apVendor = apVendorRepo.Get(busEntity.Commitment.Vendor);
                // A vendor id with no matching vendor leaves VendorName unset instead of failing.
                if (apVendor != null)
                {
                    busEntity.VendorName = apVendor.Name;
                }
            }

            return busEntity;
        }

        public IEnumerable<JCMCommitmentItemForList> GetCommitmentItemList(string commitmentId)
        {
            // Any repository failure is rethrown as ArgumentException with only the original
            // message, so the original exception type and stack trace are lost. If the sequence is
            // evaluated lazily, errors raised during enumeration escape this handler.
            try
            {
                 return _jcmCommitmentItemForListRepository.GetListByCommitment(commitmentId);
            }catch (Exception ex) { throw new ArgumentException(ex.Message); }
        }
    }
}
