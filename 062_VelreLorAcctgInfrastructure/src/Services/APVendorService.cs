using System;
using System.Data;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.Accounting;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Vendor creation also writes the linked address-book records. All of them are saved in one
    /// unit-of-work call.
    /// </summary>
    public class APVendorService : IAPVendorService
    {
        private readonly APVendorRepository _apVendorRepository;
        private readonly ABCompanyRepository _abCompanyRepository;
        private readonly ABContactRepository _abContactRepository;
        private readonly ABAddressRepository _abAddressRepository;
        private readonly ABGroupMemberRepository _abGroupMemberRepository;
        private readonly IRepositoryUnitOfWork _unitOfWork;

        public APVendorService(
            IAPVendorRepository apVendorRepository,
            IABCompanyRepository abCompanyRepository,
            IABContactRepository abContactRepository,
            IABAddressRepository abAddressRepository,
            IABGroupMemberRepository abGroupMemberRepository, // Added for initializing Vendors to Contacts
            IRepositoryUnitOfWork unitOfWork)
        {
            _apVendorRepository = (APVendorRepository)apVendorRepository;
            _abCompanyRepository = (ABCompanyRepository)abCompanyRepository;
            _abContactRepository = (ABContactRepository)abContactRepository;
            _abAddressRepository = (ABAddressRepository)abAddressRepository;
            _abGroupMemberRepository = (ABGroupMemberRepository)abGroupMemberRepository;
            _unitOfWork = unitOfWork;
            // Every repository must be registered with the unit of work before Save can persist
            // the entities queued against it.
            _unitOfWork.RegisterRepository(_apVendorRepository);
            _unitOfWork.RegisterRepository(_abCompanyRepository);
            _unitOfWork.RegisterRepository(_abContactRepository);
            _unitOfWork.RegisterRepository(_abAddressRepository);
            _unitOfWork.RegisterRepository(_abGroupMemberRepository);
        }

        /// <summary>
        /// Fails if a vendor already uses this company ID, or if the company does not exist.
        /// Otherwise it fills defaults, then copies name, remit-to address, phone, fax and inactive
        /// status.
        /// </summary>
        public void InitializeVendorFromAB(Guid abCompanyGuid, out APVendor emptyVendor)
        {
            if (_apVendorRepository.GetVendorFromABContact(abCompanyGuid.ToString()) != null)
            {
                throw new DataException("This AB Company ID is already associated with an existing vendor.");
            }
            InitializeVendor(out emptyVendor);

            var abCompany = _abCompanyRepository.Get(abCompanyGuid.ToString());
            if (abCompany != null)
            {
                var abAddress = _abAddressRepository.Get(new ABAddressKey
                {
                    ContactID = abCompanyGuid.ToString(),
                    AddressType = 3     //This is a 'Remit To' address
                });

                emptyVendor.Name = abCompany.Company_Name;

                // If the AB Contact does not have an address, that's okay.
                if (abAddress != null)
                {
                    emptyVendor.Address1 = abAddress.Address1;
                    emptyVendor.Address2 = abAddress.Address2;
                    emptyVendor.City = abAddress.City;
                    emptyVendor.State = abAddress.State;
                    emptyVendor.ZIP = abAddress.PostalCode;
                }

                emptyVendor.Telephone = abCompany.Primary_Phone;
                emptyVendor.FaxNumber = abCompany.Primary_Fax;
                emptyVendor.Inactive = abCompany.Inactive;
            }
            else
            {
                throw new DataException("abCompanyGuid not found.");
            }
        }

        /// <summary>
        /// Creates a new APVendor object populated with the default values for a new record.
        /// </summary>
        /// <param name="emptyVendor">The initialized vendor object</param>
        public void InitializeVendor(out APVendor emptyVendor)
        {
            // Type 1 is the lowest value ValidateNewVendor accepts. The repository then applies
            // its own defaults.
            emptyVendor = new APVendor
                          {
                              Vendor = string.Empty,
                              Name = string.Empty,
                              Type = 1
                          };
            _apVendorRepository.Initialize(emptyVendor);
        }

        /// <summary>
        /// Creates a new Vendor in the system
        /// </summary>
        /// <param name="vendorToCreate"> An APVendor object with the info for the vendor to create </param>
        /// <param name="securityService"> Task Security service to verify permissions</param>
        public void CreateVendor(APVendor vendorToCreate, ITaskSecurityService securityService)
        {
            // With no ABCompanyID, a new GUID and company are created. Otherwise the existing
            // company is used, unless a vendor already links to it.
            Guid contactID;
            ABCompany associatedCompany;
            var entityContainer = new EntityContainer();

            if (string.IsNullOrEmpty(vendorToCreate.ABCompanyID))
            {
                contactID = Guid.NewGuid();
                associatedCompany = new ABCompany();
            }
            else
            {
                // new Guid throws FormatException when ABCompanyID is not a valid GUID string.
                contactID = new Guid(vendorToCreate.ABCompanyID);
                if (_apVendorRepository.GetVendorFromABContact(contactID.ToString()) != null)
                {
                    throw new DataException("This AB Company ID is already associated with an existing vendor.");
                }
                // Get can return null for an unknown ID, which is reported as a data error.
                associatedCompany = _abCompanyRepository.Get(contactID.ToString());
                if (associatedCompany == null)
                {
                    throw new DataException("ABCompanyID not found.");
                }
            }

            // Validation trims and may upper-case the vendor ID, so it must run before the vendor
            // is queued for saving.
            ValidateNewVendor(vendorToCreate);

            // Both address-book and AP vendor access are required, because the method writes both.
            ValidateSecurity(securityService, "AB > Company");
            ValidateSecurity(securityService, "AP > Vendors");

            // The stored link is the upper-case GUID, which is 36 characters and matches the
            // ABCompanyID length limit.
            vendorToCreate.ABCompanyID = contactID.ToString().ToUpper();
            entityContainer.AddEntity(vendorToCreate, _apVendorRepository);

            // Create an ABINT contact service to perform the following actions:
            // Update ABCompany
            // Update ABContact
            // Update ABAddress
            // Update ABGroupMember
            var contactService = new ABContactService(
                _abCompanyRepository,
                _abContactRepository,
                _abAddressRepository,
                _abGroupMemberRepository);

            associatedCompany.Company_Name = vendorToCreate.Name;
            associatedCompany.Primary_Fax = vendorToCreate.FaxNumber;
            associatedCompany.Primary_Phone = vendorToCreate.Telephone;
            associatedCompany.Sort_As = vendorToCreate.Name;
            associatedCompany.Type = "Other";

            var abAddress = new ABAddress
            {
                Address1 = vendorToCreate.Address1,
                Address2 = vendorToCreate.Address2,
                City = vendorToCreate.City,
                State = vendorToCreate.State,
                PostalCode = vendorToCreate.ZIP,
                AddressType = 3
            };

            // Contact type 1 is passed for vendor contacts. The remit-to address (type 3) replaces
            // any existing address of that type.
            contactService.UpdateContact(associatedCompany, 1, abAddress, contactID, ref entityContainer);

            ///Save the entities
            _unitOfWork.Save(entityContainer.Entities);
        }

        /// <summary>
        /// Reads the vendor with this ID; null when there is none.
        /// </summary>
        public void LookupVendor(string vendorID, out APVendor outVendor)
        {
            outVendor = _apVendorRepository.Get(vendorID);
        }

        /// <summary>
        /// Call the isAllowed method of the securityService and throws an exception when no
        /// permissions are set for this task.
        /// </summary>
        /// <param name="securityService">securityService to call Database Access Security with</param>
        private void ValidateSecurity(ITaskSecurityService securityService, string accessRequired)
        {
            if (!securityService.AccessAllowed(accessRequired))
            {
                throw new UnauthorizedAccessException("You do not have access to " + accessRequired + ".");
            }
        }

        /// <summary>
        /// Uses custom business rules to validate that a given vendor is valid for saving.
        /// Note that we are not validating CMShipIn or CMShipOut as they are not supported.
        /// Note that we are not validating DiscountDefault as it is not supported.
        /// Note that we are not validating PanalForm as it is not supported.
        /// Throws exceptions when the vendor is invalid.
        /// </summary>
        /// <param name="vendorToCreate"></param>
        private void ValidateNewVendor(APVendor vendorToCreate)
        {
            //Remove any spaces at the beginning of the ID
            vendorToCreate.Vendor = vendorToCreate.Vendor.TrimStart();

            //Raise Duplicate exceptions
            if (vendorToCreate.Vendor.Length == 0)
            {
                throw new DataException("Vendor ID is required.");
            }
            // The duplicate check uses the trimmed ID before upper-casing. Whether "abc" collides
            // with "ABC" therefore depends on the repository's key comparison.
            if (_apVendorRepository.Get(vendorToCreate.Vendor) != null)
            {
                throw new DataException("A vendor with this Vendor ID already exists.");
            }
            if (vendorToCreate.Name.Length == 0)
            {
                throw new DataException("Vendor Name is required.");
            }

            VerifyRequiredDefaults(vendorToCreate);

            //Vendor Type: Acceptable values range from 1 to 6
            if (vendorToCreate.Type < 1 || vendorToCreate.Type > 6)
            {
                throw new DataException("Vendor Type is invalid.  Type must be between " + 1 + " and " + 6 + ".");
            }

            // The vendor ID width comes from the configured field definition, not a constant.
            VerifyMaxFieldLength(vendorToCreate.Vendor, "Vendor", RepTermCodeWrapper.GetFieldWidth(6, 0));
            VerifyMaxFieldLength(vendorToCreate.Name, "Name", 30);
            VerifyMaxFieldLength(vendorToCreate.Address1, "Address1", 33);
            VerifyMaxFieldLength(vendorToCreate.Address2, "Address2", 33);
            VerifyMaxFieldLength(vendorToCreate.City, "City", 30);
            VerifyMaxFieldLength(vendorToCreate.State, "State", 4);
            VerifyMaxFieldLength(vendorToCreate.ZIP, "ZIP", 10);
            VerifyMaxFieldLength(vendorToCreate.Telephone, "Telephone", 15);
            VerifyMaxFieldLength(vendorToCreate.FaxNumber, "FaxNumber", 15);
            VerifyMaxFieldLength(vendorToCreate.CustomerNumber, "Customer Number", 30);
            VerifyMaxFieldLength(vendorToCreate.ABCompanyID, "ABCompanyID", 36);

            // Upper-casing happens after the length checks, which is fine because case does not
            // change the length.
            if (RepTermCodeWrapper.GetCapitals(6, 0))
            {
                vendorToCreate.Vendor = vendorToCreate.Vendor.ToUpper();
            }

        }

        /// <summary>
        ///  Sets the default values requried for the Vendor Record.
        /// </summary>
        /// <param name="vendorToCreate"> APVendor to verify the defaults of</param>
        private void VerifyRequiredDefaults(APVendor vendorToCreate)
        {
            // If not set, set these to the first value by default
            if (vendorToCreate.PmtDaysType == 0)
            {
                vendorToCreate.PmtDaysType = 1;
            }
            if (vendorToCreate.DefaultPaymentType == 0)
            {
                vendorToCreate.DefaultPaymentType = 1;
            }
            if (vendorToCreate.PrefilledTaxAmount == 0)
            {
                vendorToCreate.PrefilledTaxAmount = 1;
            }
            if (vendorToCreate.CheckStubDetail == 0)
            {
                vendorToCreate.CheckStubDetail = 1;
            }
            if (vendorToCreate.AccountType == 0)
            {
                vendorToCreate.AccountType = 1;
            }
            if (vendorToCreate.FormType == 0)
            {
                vendorToCreate.FormType = 1;
            }
            if (vendorToCreate.EntityType == 0)
            {
                vendorToCreate.EntityType = 1;
            }
            if (vendorToCreate.RecipientType == 0)
            {
                vendorToCreate.RecipientType = 1;
            }
        }

        /// <summary>
        /// Verifies that the max field length requried is satisfied
        /// </summary>
        /// <param name="field">the field to be verified</param>
        /// <param name="maxLength">the max length allowed</param>
        private void VerifyMaxFieldLength(string field, string fieldName, int maxLength)
        {
            // Null or empty fields pass. Only values that are too long are rejected.
            if (!string.IsNullOrEmpty(field) && field.Length > maxLength)
                throw new DataException(fieldName + " field must not be longer than " + maxLength + " characters.");
        }
    }
}
