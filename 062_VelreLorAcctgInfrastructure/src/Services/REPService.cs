using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Creates, updates, links and removes the receivable electronic payment (File.SPS.REP) records.
    /// Every write goes through the unit of work, so a payment and the deposit item it is linked
    /// to are saved in one transaction.
    /// </summary>
    public class REPService : IREPService
    {
        private readonly IRepository<ReceivableElectronicPayment, string> _paymentRepository;
        private readonly IReceivableElectronicPaymentRepository _paymentLookup;
        private readonly IRepository<ARDepositItem, ARDepositItemKey> _depositItemRepository;
        private readonly IARDepositItemRepository _depositItemLookup;
        private readonly IRepositoryUnitOfWork _unitOfWork;

        public REPService(
            IReceivableElectronicPaymentRepository receivableElectronicPaymentRepository,
            IARDepositItemRepository arDepositItemRepository,
            IRepositoryUnitOfWork unitOfWork)
        {
            // The casts require repositories that can also write; the unit of work saves through them.
            _paymentLookup = receivableElectronicPaymentRepository;
            _paymentRepository = (IRepository<ReceivableElectronicPayment, string>)receivableElectronicPaymentRepository;
            _depositItemLookup = arDepositItemRepository;
            _depositItemRepository = (IRepository<ARDepositItem, ARDepositItemKey>)arDepositItemRepository;
            _unitOfWork = unitOfWork;
            _unitOfWork.RegisterRepository(_paymentRepository);
            _unitOfWork.RegisterRepository(_depositItemRepository);
        }

        public bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity)
        {
            CopyResponse(spsResponse, repEntity);
            return CreatePayment(repEntity);
        }

        public bool CreatePayment(IPaymentResponseReturned spsResponse, ReceivableElectronicPayment repEntity, ARDepositItem arDepositItem)
        {
            CopyResponse(spsResponse, repEntity);
            repEntity.Linked = true;
            arDepositItem.ElectronicPaymentID = repEntity.ElectronicPaymentID;
            return Save(Queue(repEntity, _paymentRepository, EditedState.Added), Queue(arDepositItem, _depositItemRepository, EditedState.Updated));
        }

        public bool UpdatePayment(ReceivableElectronicPayment repEntity)
        {
            return Save(Queue(repEntity, _paymentRepository, EditedState.Updated));
        }

        public bool CreatePayment(ReceivableElectronicPayment repEntity)
        {
            return Save(Queue(repEntity, _paymentRepository, EditedState.Added));
        }

        public void InitializeNewPayment(ReceivableElectronicPayment rep)
        {
            _paymentRepository.Initialize(rep);
        }

        public IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take)
        {
            return _paymentLookup.GetAllUnlinkedGTKey(key, take);
        }

        public void LinkDepositItemAndPayment(string electronicPaymentID, ARDepositItemKey arDepositItem)
        {
            var depositItem = _depositItemLookup.Get(arDepositItem);
            var payment = _paymentLookup.Get(electronicPaymentID);
            if (depositItem == null || payment == null)
            {
                throw new DataException("The deposit item or the electronic payment to link does not exist.");
            }

            depositItem.ElectronicPaymentID = electronicPaymentID;
            payment.Linked = true;
            Save(Queue(depositItem, _depositItemRepository, EditedState.Updated), Queue(payment, _paymentRepository, EditedState.Updated));
        }

        public void UnlinkDepositItem(ARDepositItemKey arDepositItem)
        {
            var depositItem = _depositItemLookup.Get(arDepositItem);
            if (depositItem == null || string.IsNullOrEmpty(depositItem.ElectronicPaymentID))
            {
                return;
            }

            var entities = new List<IEntityBase>();
            var payment = _paymentLookup.Get(depositItem.ElectronicPaymentID);
            if (payment != null)
            {
                payment.Linked = false;
                entities.Add(Queue(payment, _paymentRepository, EditedState.Updated));
            }

            depositItem.ElectronicPaymentID = string.Empty;
            entities.Add(Queue(depositItem, _depositItemRepository, EditedState.Updated));
            Save(entities.ToArray());
        }

        public bool RemovePayment(string key)
        {
            var payment = _paymentLookup.Get(key);
            return payment != null && RemovePayment(payment);
        }

        public bool RemovePayment(ReceivableElectronicPayment rep)
        {
            _unitOfWork.Save(new List<IEntityBase> { Queue(rep, _paymentRepository, EditedState.Removed) });
            return rep.EditedState == EditedState.Detached;
        }

        public ReceivableElectronicPayment GetPayment(string key)
        {
            return _paymentLookup.Get(key);
        }

        public List<ARDepositItem> GetARDepositItemsForDeposit(ARDepositKey primaryKey)
        {
            return _depositItemLookup.GetItemsForDeposit(primaryKey).ToList();
        }

        public List<ARDepositItem> GetUnlinkedARDepositItemsForCustomerAndAmount(string customer, double amount)
        {
            return _depositItemLookup.GetUnlinkedItemsForCustomerAndAmount(customer, amount).ToList();
        }

        /// <summary>
        /// Copies what the gateway answered for the transaction onto the payment record.
        /// </summary>
        private static void CopyResponse(IPaymentResponseReturned response, ReceivableElectronicPayment rep)
        {
            rep.AuthCode = response.AuthCode;
            rep.AVSResult = response.AVSResult;
            rep.CVVResult = response.CVVResult;
            rep.VANReference = response.VANReference;
            rep.TransactionID = response.TransactionID;
            rep.AccountLastFour = response.Last4;
            rep.PaymentDescription = response.PaymentDescription;
            rep.Amount = (double)response.Amount;
            rep.PaymentTypeID = response.PaymentTypeID;
            rep.TaxAmount = ToDouble(response.TaxAmount);
            rep.ShippingAmount = ToDouble(response.ShippingAmount);
            rep.FirstName = response.FirstName;
            rep.MiddleInitial = response.MiddleInitial;
            rep.LastName = response.LastName;
            rep.City = response.City;
            rep.State = response.State;
            rep.Zip = response.Zip;
            rep.Country = response.Country;
            rep.EmailAddress = response.EmailAddress;
            rep.Telephone = response.Telephone;
            rep.Fax = response.Fax;
        }

        private static double ToDouble(string amount)
        {
            double value;
            return double.TryParse(amount, NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static IEntityBase Queue(IEntityBase entity, IRepository repository, EditedState state)
        {
            entity.RepositoryQualifiedName = repository.QualifiedName;
            entity.EditedState = state;
            return entity;
        }

        /// <summary>
        /// Saves the entities in one unit of work; true when every one was written.
        /// </summary>
        private bool Save(params IEntityBase[] entities)
        {
            var list = entities.ToList();
            _unitOfWork.Save(list);
            return list.All(e => e.EditedState == EditedState.Unchanged);
        }
    }
}
