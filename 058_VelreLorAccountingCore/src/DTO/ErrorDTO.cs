namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The DTO that holds the error information for Change Requests, Change Request Details, and Add Ons.
    /// </summary>
    public class ErrorDTO
    {
        #region Enumerations

        /// <summary>
        /// Category of record being preformed with the error. None meaning there is no record/batch.
        /// </summary>
        public enum ErrorCategory
        {
            /// <summary>
            /// No category. This would be the case if there is an error before any action is taken place.
            /// </summary>
            None = 0,

            /// <summary>
            /// A change request category.
            /// </summary>
            ChangeRequest = 1,

            /// <summary>
            /// A change request detail category.
            /// </summary>
            ChangeRequestDetail = 2,

            /// <summary>
            /// A add on category.
            /// </summary>
            AddOn = 3,

            Business = 4,

            Details = ChangeRequestDetail,

            Validation = 6,
        }

        /// <summary>
        /// Reason for error occurring with one of the Change Request Controllers.
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// Unknown error.
            /// </summary>
            Unknown = 0,

            /// <summary>
            /// Invalid request error.
            /// </summary>
            InvalidRequest = 1,

            /// <summary>
            /// Invalid Change Request Index.
            /// </summary>
            InvalidChangeRequestIndex = 2,

            /// <summary>
            /// Change Request not found for passed index.
            /// </summary>
            ChangeRequestNotFound = 3,

            /// <summary>
            /// Change request concurrency failed.
            /// </summary>
            ChangeRequestConcurrency = 4,

            /// <summary>
            /// Invalid pricing method.
            /// </summary>
            InvalidPricingMethod = 5,

            /// <summary>
            /// Mismatch between changing pricing method on an existing Change Request.
            /// </summary>
            PricingMethodMismatch = 6,

            /// <summary>
            /// Invalid Change Request Status.
            /// </summary>
            InvalidChangeRequestStatus = 7,

            /// <summary>
            /// Not Authorized to change Status.
            /// </summary>
            ChangeRequestStatusUnauthorized = 8,

            /// <summary>
            /// No records returned with given parameters.
            /// </summary>
            TotalRecordNotFound = 9,

            /// <summary>
            /// Invalid Add On index.
            /// </summary>
            InvalidAddOnIndex = 10,

            /// <summary>
            /// Add On not found for the given index.
            /// </summary>
            AddOnNotFound = 11,

            /// <summary>
            /// Add On concurrency failed.
            /// </summary>
            AddonConcurrency = 12,

            /// <summary>
            /// Duplicate add on being added.
            /// </summary>
            DuplicateAddOn = 13,

            /// <summary>
            /// Invalid Change Request Detail index.
            /// </summary>
            InvalidChangeRequestDetailIndex = 14,

            /// <summary>
            /// Change Request detail not found for the given index.
            /// </summary>
            ChangeRequestDetailNotFound = 15,

            /// <summary>
            /// Change Request Detail concurrency failed.
            /// </summary>
            ChangeRequestDetailConcurrency = 16,

            /// <summary>
            /// Duplicate Change Request Detail being added.
            /// </summary>
            DuplicateChangeRequestDetail = 17,

            /// <summary>
            /// Invalid Change Request Detail type or action being taken.
            /// </summary>
            InvalidChangeRequestDetailType = 18,

            /// <summary>
            /// Estimates already being sent.
            /// </summary>
            EstimatesAreAlreadySent = 19,

            /// <summary>
            /// Cannot use Category with given pricing method.
            /// </summary>
            ShouldNotUseCategoryForPricingMethod = 20,

            /// <summary>
            /// Category is requiring the cost code.
            /// </summary>
            CategoryRequiesCostCode = 21,

            /// <summary>
            /// Category is valid with extra based on pricing method.
            /// </summary>
            CategoryComboNotValidNoExtra = 22,

            /// <summary>
            /// Invalid category.
            /// </summary>
            CategoryComboNotValid = 23,

            /// <summary>
            /// Category is required.
            /// </summary>
            CategoryRequired = 24,

            /// <summary>
            /// Lump sum pricing is requiring a category.
            /// </summary>
            LumpSumCategoryRequired = 25,

            /// <summary>
            /// Contract Item has a non-matching job.
            /// </summary>
            ContractItemNoContractLinked = 26,

            /// <summary>
            /// Contract Item is not linked to the job.
            /// </summary>
            ContractItemNotLinkedToJob = 27,

            /// <summary>
            /// Contract Item is not of correct billing type based on pricing method.
            /// </summary>
            ContractItemIncorrectBillingType = 28,

            /// <summary>
            /// Change Request is missing contract item.
            /// </summary>
            ChangeRequestMissingContractItem = 29,

            /// <summary>
            /// Commitment is not linked with Vendor.
            /// </summary>
            CommitmentNotAssociatedWithVendor = 30,

            /// <summary>
            /// Commitment not linked with the Change Request Detail.
            /// </summary>
            CommitmentNotProvidedForCO = 31,

            /// <summary>
            /// Commitment not linked with the Commitment CO.
            /// </summary>
            CommitmentNotAssociatedWithCO = 32,

            /// <summary>
            /// Cost Code option with extra is not valid.
            /// </summary>
            CostCodeExtraNotValid = 33,

            /// <summary>
            /// Cost Code option is not valid.
            /// </summary>
            CostCodeNotValid = 34,

            /// <summary>
            /// Cost code option is not allowed.
            /// </summary>
            CostCodeGroupNotAllowed = 35,

            /// <summary>
            /// Contact is invalid.
            /// </summary>
            InvalidContact = 36,

            /// <summary>
            /// Contact was not found.
            /// </summary>
            ContactNotFound = 37,

            /// <summary>
            /// The codes from here on have no summary, and their numbers must not change because
            /// Code carries them.
            /// </summary>
            CommitmentNotFound = 38,

            ContractItemNotFound = 39,

            JobNotProvided = 40,

            JobUsesJCChangeManagement = 41,

            NotDualJob = 42,

            InvalidChangeRequestNumber = 43,

            InvalidSource = 44,

            InvalidJob = 45,

            ExtraNotValidForJob = 46,

            SpecSectionNotValidForJob = 47,

            InvalidChangeRequestDetailForSubtotal = 48,

            ChangeRequestCIUnitPriceInvalid = 49,

            /// <summary>
            /// New codes should be appended with the next number so that existing values stay the
            /// same.
            /// </summary>
            ChangeRequestCIUnitPriceAmtInvalid = 50,

            AN_INVALID_DATA_FIELD = 51,

            CategoryExtraNotValid = 52,

            Required = 53,

            NotAllowed = 54,

            InvalidContactDataType = 55,

            None = 56,

            InvalidBillingType = 57,

            JobDoesNotMatch = 58,

            NoAssociatedContract = 59,

            InvalidUnitPrice = 60,

            InvalidPriceAmount = 61,

            MissingContractItem = 62,

            NotFound = 63,

            VendorNotAssociated = 64,

            CommitmentRequired = 65,

            CommitmentNotAssociated = 66,

            NotFoundWithIndex = 67,

            DetailNotFound = 68,

            TotalNotFound = 69,

            Null = 70,

            AddOnSimultaneousDeleteAndUpdate = 71,

            AddOnConcurrencyError = 72,

            InvalidStatus = 73,

            StatusAuth = 74,

            ChangeRequestConcurrencyError = 75,

            InvalidChangeRequestPricingMethod = 76,

            InvalidLineType = 77,

            InvalidSubtotal = 78,

            DetailSimultaneousDeleteAndUpdate = 79,

            InvalidDetailIndex = 80,

            DetailConcurrencyError = 81,

            NotValidForJob = 82,

            ExtraNotValid = 83,

            CostCodeRequired = 84,

            GroupNotAllowed = 85,

            CategoryNotValid = 86,

            MissingRelatedCostCode = 87,

            RequiredField = 88,

            InvalidContract = 89,

            InvalidCONumber = 90,

            InvalidEmployeeID = 91,
        }

        /// <summary>
        /// The action being perform on the record for the error.
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// No action being taken. This is the case if there is an issue with the total record save or delete.
            /// </summary>
            None = 0,

            /// <summary>
            /// An add operation.
            /// </summary>
            Add = 1,

            /// <summary>
            /// An update operation.
            /// </summary>
            Update = 2,

            /// <summary>
            /// A delete operation.
            /// </summary>
            Delete = 3,

            Added = Add,

            Updated = Update,

            Deleted = Delete,

            Change = Update,
        }

        #endregion
        
        /// <summary>
        /// The index of the current record being processed, if in a mass add or delete. Index otherwise.
        /// </summary>
        public double Index { get; set; }

        /// <summary>
        /// <see cref="ErrorCategory"/>
        /// </summary>
        public ErrorCategory Category { get; set; }

        /// <summary>
        /// <see cref="ErrorType"/>
        /// </summary>
        public ErrorType Type { get; set; }

        /// <summary>
        /// Sequence of the current object being processed, only any 0 if not accurate.
        /// </summary>
        public double Sequence { get; set; }

        /// <summary>
        /// <see cref="ErrorCode"/>
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Any additional message data.
        /// </summary>
        public string Message { get; set; }
    }
}
