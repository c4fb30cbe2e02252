using System;
using System.Collections;
using System.ComponentModel;
using Sage.Data.CRE;
using AttachmentsHelper = VelreLor.AccountingCore.Entities.AttachmentsHelper;

namespace VelreLor.Accounting
{
	namespace Domain
	{
		/// <summary>
		/// Commitment class to provide a business entity for Commitments
		/// </summary>
		internal class Commitment : ICommitment 
		{
		#region Private Fields

			/// <summary>
			/// This class keeps no snapshot of its fields, so unlike JobMisc its edits cannot be
			/// rolled back.
			/// </summary>
			private string _Commitment;
			private string _Vendor;
			private string _Job;
			private DateTime? _ActualStartDate;
			private DateTime? _ActualCompletionDate;
			private DateTime? _CertReportLastGenDate;
			private double _OriginalAmount;
			private double _TaxAmount;
			private double _ApprovedCOAmount;
			private double _AmountInvoiced;
			private double _AmountPaid;
			private bool _MasterComplianceApproval;
			private short _CommitmentType;
			private bool _CommittedToJC;
			private string _CompanyVerbalApproval;
			private bool _ContractIssued;
			private string _ContractIssuedBy;
			private string _ContractSignedBy;
			private DateTime? _ContractSignedDate;
			private DateTime? _ContractToBeIssuedDate;
			private DateTime? _Date;
			private string _Extra;
			private bool _MiscCheck1;
			private DateTime? _MiscCheck1Date;
			private bool _MiscCheck2;
			private DateTime? _MiscCheck2Date;
			private bool _MiscCheck3;
			private DateTime? _MiscCheck3Date;
			private bool _MiscCheck4;
			private DateTime? _MiscCheck4Date;
			private double _PaymentBondAmount;
			private string _PaymentBondContact;
			private DateTime? _PaymentBondDueDate;
			private string _PaymentBondPhone;
			private bool _PaymentBondReceived;
			private bool _PaymentBondRequired;
			private string _PaymentBondSurety;
			private double _PerformanceBondAmount;
			private string _PerformanceBondContact;
			private DateTime? _PerformanceBondDueDate;
			private string _PerformanceBondPhone;
			private bool _PerformanceBondReceived;
			private bool _PerformanceBondRequired;
			private string _PerformanceBondSurety;
			private bool _Printed;
			private double _RetainagePercent;
			private DateTime? _ScheduledCompletionDate;
			private DateTime? _ScheduledStartDate;
			private string _ScopeOfWork;
			private DateTime? _SignedContractDueDate;
			private bool _SignedContractReceived;
			private DateTime? _StartupNotificationDate;
			private bool _UnitPriceCommitment;
			private DateTime? _VendorVerbalAppDueDate;
			private bool _VendorVerbalApprovalRec;
			private string _VendorVerbalApproval;
			private string _VendorApprovalSignedBy;
			private DateTime? _VendorApprovalSignedDate;
			private DateTime? _DeliveryDate;
			private string _FreeOnBoard;
			private string _MiscAlpha5;
			private DateTime? _MiscDate2;
			private DateTime? _MiscDate3;
			private string _OrderedBy;
			private string _ShipToAddress1;
			private string _ShipToAddress2;
			private string _ShipToCity;
			private string _ShipToState;
			private string _ShipToZip;
			private string _ShipVia;
			private string _Terms;
			private string _ToAddress1;
			private string _ToAddress2;
			private string _ToCity;
			private string _ToState;
			private string _ToZip;

			#endregion Private Fields

		#region Public Properties
                    /// <summary>
                    /// Gets and sets CommitmentKey
                    /// </summary>
                    public string CommitmentKey
                    {
	                    get				{ return _Commitment; }
	                    set
	                    {
		                    _Commitment = value;
		                    // The event carries the name "Commitment", not "CommitmentKey".
		                    // Listeners that filter on the property name must match this string.
		                    OnPropertyChanged("Commitment");
	                    }
                    }
                /// <summary>
                    /// Gets and sets Vendor
                    /// </summary>
                    public string Vendor
                    {
	                    get				{ return _Vendor; }
	                    set
	                    {
		                    _Vendor = value;
		                    OnPropertyChanged("Vendor");
	                    }
                    }
                /// <summary>
                    /// Gets and sets Job
                    /// </summary>
                    public string Job
                    {
	                    get				{ return _Job; }
	                    set
	                    {
		                    _Job = value;
		                    OnPropertyChanged("Job");
	                    }
                    }
                /// <summary>
                    /// Gets and sets ActualStartDate
                    /// </summary>
                    public DateTime? ActualStartDate
                    {
	                    get				{ return _ActualStartDate; }
	                    // Only CommitmentKey, Vendor, Job and CertReportLastGenDate raise
	                    // PropertyChanged. This setter and every remaining one in the class store
	                    // the value silently, so bound views are not told of the change.
	                    set				{ _ActualStartDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ActualCompletionDate
                    /// </summary>
                    public DateTime? ActualCompletionDate
                    {
	                    get				{ return _ActualCompletionDate; }
	                    set				{ _ActualCompletionDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets CertReportLastGenDate
                    /// </summary>
                    public DateTime? CertReportLastGenDate
                    {
	                    get				{ return _CertReportLastGenDate; }
	                    set
	                    {
		                    _CertReportLastGenDate = value;
		                    OnPropertyChanged("CertReportLastGenDate");
	                    }
                    }
                    /// <summary>
                    /// Gets RevisedAmount
                    /// </summary>
                    public double RevisedAmount
                    {
	                    // Computed on each read and never stored. For example, an original amount
	                    // of 10,000 with 2,500 of approved change orders gives 12,500. Tax,
	                    // invoiced and paid amounts are not part of it. Neither input setter
	                    // raises PropertyChanged, so no event signals a change here.
	                    get { return _OriginalAmount + _ApprovedCOAmount; }
                    }
                    /// <summary>
                    /// Gets and sets OriginalAmount
                    /// </summary>
                    public double OriginalAmount
                    {
	                    get				{ return _OriginalAmount; }
	                    // Changing this value changes RevisedAmount, but neither property raises
	                    // an event.
	                    set				{ _OriginalAmount = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets TaxAmount
                    /// </summary>
                    public double TaxAmount
                    {
	                    get				{ return _TaxAmount; }
	                    set				{ _TaxAmount = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ApprovedCOAmount
                    /// </summary>
                    public double ApprovedCOAmount
                    {
	                    get				{ return _ApprovedCOAmount; }
	                    // Changing this value changes RevisedAmount, but neither property raises
	                    // an event.
	                    set				{ _ApprovedCOAmount = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets AmountInvoiced
                    /// </summary>
                    public double AmountInvoiced
                    {
	                    get				{ return _AmountInvoiced; }
	                    set				{ _AmountInvoiced = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets AmountPaid
                    /// </summary>
                    public double AmountPaid
                    {
	                    get				{ return _AmountPaid; }
	                    set				{ _AmountPaid = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets MasterComplianceApproval
                    /// </summary>
                    public bool MasterComplianceApproval
                    {
	                    get				{ return _MasterComplianceApproval; }
	                    set				{ _MasterComplianceApproval = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets CommitmentType
                    /// </summary>
                    public short CommitmentType
                    {
	                    get				{ return _CommitmentType; }
	                    set				{ _CommitmentType = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets CommittedToJC
                    /// </summary>
                    public bool CommittedToJC
                    {
	                    get				{ return _CommittedToJC; }
	                    set				{ _CommittedToJC = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets CompanyVerbalApproval
                    /// </summary>
                    public string CompanyVerbalApproval
                    {
	                    get				{ return _CompanyVerbalApproval; }
	                    set				{ _CompanyVerbalApproval = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets ContractIssued
                    /// </summary>
                    public bool ContractIssued
                    {
	                    get				{ return _ContractIssued; }
	                    set				{ _ContractIssued = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ContractIssuedBy
                    /// </summary>
                    public string ContractIssuedBy
                    {
	                    get				{ return _ContractIssuedBy; }
	                    set				{ _ContractIssuedBy = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ContractSignedBy
                    /// </summary>
                    public string ContractSignedBy
                    {
	                    get				{ return _ContractSignedBy; }
	                    set				{ _ContractSignedBy = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ContractSignedDate
                    /// </summary>
                    public DateTime? ContractSignedDate
                    {
	                    get				{ return _ContractSignedDate; }
	                    set				{ _ContractSignedDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ContractToBeIssuedDate
                    /// </summary>
                    public DateTime? ContractToBeIssuedDate
                    {
	                    get				{ return _ContractToBeIssuedDate; }
	                    set				{ _ContractToBeIssuedDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets Date
                    /// </summary>
                    public DateTime? Date
                    {
	                    get				{ return _Date; }
	                    set				{ _Date = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets Extra
                    /// </summary>
                    public string Extra
                    {
	                    get				{ return _Extra; }
	                    set				{ _Extra = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets MiscCheck1
                    /// </summary>
                    public bool MiscCheck1
                    {
	                    get				{ return _MiscCheck1; }
	                    set				{ _MiscCheck1 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets MiscCheck1Date
                    /// </summary>
                    public DateTime? MiscCheck1Date
                    {
	                    get				{ return _MiscCheck1Date; }
	                    set				{ _MiscCheck1Date = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets MiscCheck2
                    /// </summary>
                    public bool MiscCheck2
                    {
	                    get				{ return _MiscCheck2; }
	                    set				{ _MiscCheck2 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets MiscCheck2Date
                    /// </summary>
                    public DateTime? MiscCheck2Date
                    {
	                    get				{ return _MiscCheck2Date; }
	                    set				{ _MiscCheck2Date = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets MiscCheck3
                    /// </summary>
                    public bool MiscCheck3
                    {
	                    get				{ return _MiscCheck3; }
	                    set				{ _MiscCheck3 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets MiscCheck3Date
                    /// </summary>
                    public DateTime? MiscCheck3Date
                    {
	                    get				{ return _MiscCheck3Date; }
	                    set				{ _MiscCheck3Date = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets MiscCheck4
                    /// </summary>
                    public bool MiscCheck4
                    {
	                    get				{ return _MiscCheck4; }
	                    set				{ _MiscCheck4 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets MiscCheck4Date
                    /// </summary>
                    public DateTime? MiscCheck4Date
                    {
	                    get				{ return _MiscCheck4Date; }
	                    set				{ _MiscCheck4Date = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets PaymentBondAmount
                    /// </summary>
                    public double PaymentBondAmount
                    {
	                    get				{ return _PaymentBondAmount; }
	                    set				{ _PaymentBondAmount = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PaymentBondContact
                    /// </summary>
                    public string PaymentBondContact
                    {
	                    get				{ return _PaymentBondContact; }
	                    set				{ _PaymentBondContact = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PaymentBondDueDate
                    /// </summary>
                    public DateTime? PaymentBondDueDate
                    {
	                    get				{ return _PaymentBondDueDate; }
	                    set				{ _PaymentBondDueDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PaymentBondPhone
                    /// </summary>
                    public string PaymentBondPhone
                    {
	                    get				{ return _PaymentBondPhone; }
	                    set				{ _PaymentBondPhone = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets PaymentBondReceived
                    /// </summary>
                    public bool PaymentBondReceived
                    {
	                    get				{ return _PaymentBondReceived; }
	                    set				{ _PaymentBondReceived = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets PaymentBondRequired
                    /// </summary>
                    public bool PaymentBondRequired
                    {
	                    get				{ return _PaymentBondRequired; }
	                    set				{ _PaymentBondRequired = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PaymentBondSurety
                    /// </summary>
                    public string PaymentBondSurety
                    {
	                    get				{ return _PaymentBondSurety; }
	                    set				{ _PaymentBondSurety = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets PerformanceBondAmount
                    /// </summary>
                    public double PerformanceBondAmount
                    {
	                    get				{ return _PerformanceBondAmount; }
	                    set				{ _PerformanceBondAmount = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PerformanceBondContact
                    /// </summary>
                    public string PerformanceBondContact
                    {
	                    get				{ return _PerformanceBondContact; }
	                    set				{ _PerformanceBondContact = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PerformanceBondDueDate
                    /// </summary>
                    public DateTime? PerformanceBondDueDate
                    {
	                    get				{ return _PerformanceBondDueDate; }
	                    set				{ _PerformanceBondDueDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PerformanceBondPhone
                    /// </summary>
                    public string PerformanceBondPhone
                    {
	                    get				{ return _PerformanceBondPhone; }
	                    set				{ _PerformanceBondPhone = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets PerformanceBondReceived
                    /// </summary>
                    public bool PerformanceBondReceived
                    {
	                    get				{ return _PerformanceBondReceived; }
	                    set				{ _PerformanceBondReceived = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets PerformanceBondRequired
                    /// </summary>
                    public bool PerformanceBondRequired
                    {
	                    get				{ return _PerformanceBondRequired; }
	                    set				{ _PerformanceBondRequired = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets PerformanceBondSurety
                    /// </summary>
                    public string PerformanceBondSurety
                    {
	                    get				{ return _PerformanceBondSurety; }
	                    set				{ _PerformanceBondSurety = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets Printed
                    /// </summary>
                    public bool Printed
                    {
	                    get				{ return _Printed; }
	                    set				{ _Printed = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets RetainagePercent
                    /// </summary>
                    public double RetainagePercent
                    {
	                    get				{ return _RetainagePercent; }
	                    set				{ _RetainagePercent = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ScheduledCompletionDate
                    /// </summary>
                    public DateTime? ScheduledCompletionDate
                    {
	                    get				{ return _ScheduledCompletionDate; }
	                    set				{ _ScheduledCompletionDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ScheduledStartDate
                    /// </summary>
                    public DateTime? ScheduledStartDate
                    {
	                    get				{ return _ScheduledStartDate; }
	                    set				{ _ScheduledStartDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ScopeOfWork
                    /// </summary>
                    public string ScopeOfWork
                    {
	                    get				{ return _ScopeOfWork; }
	                    set				{ _ScopeOfWork = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets SignedContractDueDate
                    /// </summary>
                    public DateTime? SignedContractDueDate
                    {
	                    get				{ return _SignedContractDueDate; }
	                    set				{ _SignedContractDueDate = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets SignedContractReceived
                    /// </summary>
                    public bool SignedContractReceived
                    {
	                    get				{ return _SignedContractReceived; }
	                    set				{ _SignedContractReceived = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets StartupNotificationDate
                    /// </summary>
                    public DateTime? StartupNotificationDate
                    {
	                    get				{ return _StartupNotificationDate; }
	                    set				{ _StartupNotificationDate = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets UnitPriceCommitment
                    /// </summary>
                    public bool UnitPriceCommitment
                    {
	                    get				{ return _UnitPriceCommitment; }
	                    set				{ _UnitPriceCommitment = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets VendorVerbalAppDueDate
                    /// </summary>
                    public DateTime? VendorVerbalAppDueDate
                    {
	                    get				{ return _VendorVerbalAppDueDate; }
	                    set				{ _VendorVerbalAppDueDate = value;
	                    }
                    }
                    /// <summary>
                    /// Gets and sets VendorVerbalApprovalRec
                    /// </summary>
                    public bool VendorVerbalApprovalRec
                    {
	                    get				{ return _VendorVerbalApprovalRec; }
	                    set				{ _VendorVerbalApprovalRec = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets VendorVerbalApproval
                    /// </summary>
                    public string VendorVerbalApproval
                    {
	                    get				{ return _VendorVerbalApproval; }
	                    set				{ _VendorVerbalApproval = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets VendorApprovalSignedBy
                    /// </summary>
                    public string VendorApprovalSignedBy
                    {
	                    get				{ return _VendorApprovalSignedBy; }
	                    set				{ _VendorApprovalSignedBy = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets VendorApprovalSignedDate
                    /// </summary>
                    public DateTime? VendorApprovalSignedDate
                    {
	                    get				{ return _VendorApprovalSignedDate; }
	                    set				{ _VendorApprovalSignedDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets DeliveryDate
                    /// </summary>
                    public DateTime? DeliveryDate
                    {
	                    get				{ return _DeliveryDate; }
	                    set				{ _DeliveryDate = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets MiscAlpha5
                    /// </summary>
                    public string MiscAlpha5
                    {
	                    get				{ return _MiscAlpha5; }
	                    set				{ _MiscAlpha5 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets FreeOnBoard
                    /// </summary>
                    public string FreeOnBoard
                    {
	                    get				{ return _FreeOnBoard; }
	                    set				{ _FreeOnBoard = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets MiscDate2
                    /// </summary>
                    public DateTime? MiscDate2
                    {
	                    get				{ return _MiscDate2; }
	                    set				{ _MiscDate2 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets MiscDate3
                    /// </summary>
                    public DateTime? MiscDate3
                    {
	                    get				{ return _MiscDate3; }
	                    set				{ _MiscDate3 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets OrderedBy
                    /// </summary>
                    public string OrderedBy
                    {
	                    get				{ return _OrderedBy; }
	                    set				{ _OrderedBy = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ShipToAddress1
                    /// </summary>
                    public string ShipToAddress1
                    {
	                    get				{ return _ShipToAddress1; }
	                    set				{ _ShipToAddress1 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ShipToAddress2
                    /// </summary>
                    public string ShipToAddress2
                    {
	                    get				{ return _ShipToAddress2; }
	                    set				{ _ShipToAddress2 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ShipToCity
                    /// </summary>
                    public string ShipToCity
                    {
	                    get				{ return _ShipToCity; }
	                    set				{ _ShipToCity = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ShipToState
                    /// </summary>
                    public string ShipToState
                    {
	                    get				{ return _ShipToState; }
	                    set				{ _ShipToState = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ShipToZip
                    /// </summary>
                    public string ShipToZip
                    {
	                    get				{ return _ShipToZip; }
	                    set				{ _ShipToZip = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ShipVia
                    /// </summary>
                    public string ShipVia
                    {
	                    get				{ return _ShipVia; }
	                    set				{ _ShipVia = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets Terms
                    /// </summary>
                    public string Terms
                    {
	                    get				{ return _Terms; }
	                    set				{ _Terms = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ToAddress1
                    /// </summary>
                    public string ToAddress1
                    {
	                    get				{ return _ToAddress1; }
	                    set				{ _ToAddress1 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ToAddress2
                    /// </summary>
                    public string ToAddress2
                    {
	                    get				{ return _ToAddress2; }
	                    set				{ _ToAddress2 = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ToCity
                    /// </summary>
                    public string ToCity
                    {
	                    get				{ return _ToCity; }
	                    set				{ _ToCity = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ToState
                    /// </summary>
                    public string ToState
                    {
	                    get				{ return _ToState; }
	                    set				{ _ToState = value;
	                    }
                    }
                /// <summary>
                    /// Gets and sets ToZip
                    /// </summary>
                    public string ToZip
                    {
	                    get				{ return _ToZip; }
	                    set				{ _ToZip = value;
	                    }
                    }

			#endregion Public Properties

			#region Support for INotifyLoadData

			private bool _loadingData;

			/// <summary>
			/// This method implements INotifyLoadData.BeginLoadData().  You should
			/// call this method when you begin to load data into this instance of
			/// a business object.
			/// </summary>
			public void BeginLoadData()
			{
				// The flag is a bool, not a counter. Nested BeginLoadData calls are not counted,
				// and a single EndLoadData clears it. OnPropertyChanged does not read it, so
				// events still fire while data is loading.
				_loadingData = true;
			}

			/// <summary>
			/// This method implements INotifyLoadData.EndLoadData().  You should
			/// call this method when you have finished initially loading data into
			/// this instance of a business object.
			/// </summary>
			public void EndLoadData()
			{
				// Resets the flag no matter how many BeginLoadData calls came before.
				_loadingData = false;
			}

			/// <summary>
			/// This method implements INotifyLoadData.HasDataLoaded().  Call this
			/// method at any time to determine if this instance of a business object
			/// is currently loading data.
			/// </summary>
			/// <returns>
			/// Returns true if a call to BeginLoadData() has been placed for which there
			/// has not yet been a matching call to EndLoadData().
			/// </returns>
			public bool HasDataLoaded()
			{
				// Returns true between BeginLoadData and EndLoadData, and false before any load
				// and after it ends.
				return _loadingData;
			}

			#endregion Support for INotifyLoadData

			#region Support for INotifyPropertyChanged

			/// <summary>
			/// Add and remove property changed event handlers with:
			///
			///     instance.PropertyChanged += event handler;
			///
			///     instance.PropertyChanged -= event handler;
			/// </summary>
			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// Call this method to signal that a property has changed value, which
			/// will fire the PropertyChanged event.
			/// </summary>
			/// <param name="name">The name of the property that has changed</param>
			protected void OnPropertyChanged(string name)
			{
				// With no subscribers, the change is stored and nothing is raised.
				if (PropertyChanged != null)
				{
					// A new event argument is created for each change. The name string is passed
					// through as given by the caller.
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
			#endregion Support for INotifyPropertyChanged
		}
    #region JobMisc

    /// <summary>
    /// JobMisc class to provide a business entity for job misc compliance
    /// </summary>
    public class JobMisc : IJobMisc
    {
      #region Private Fields

      /// <summary>
      /// Holds the live values that every property reads and writes.
      /// </summary>
      private JMData currentData;
      /// <summary>
      /// Holds a meaningful snapshot only between BeginEdit and EndEdit or CancelEdit. Outside an
      /// edit it is the struct default, or whatever CopyData last copied in.
      /// </summary>
      private JMData backupData;

      #endregion Private Fields

      /// <summary>
      /// A structure that holds all data for an instance of this object.  By using a structure,
      /// we can save all data on BeginEdit() and then rollback to it on CancelEdit().
      /// </summary>
      private struct JMData
      {
        /// <summary>
        /// All fields in this struct start at their defaults: null for strings, nullable dates and
        /// the list, false for flags, zero for the id.
        /// </summary>
        internal double _JobMiscComplianceId;
        internal string _Job;
        internal string _Vendor;
        internal bool _Required;
        internal bool _RequiredForFinalCompliance;
        internal bool _Received;
        internal string _ReceivedBy;
        internal bool _Override;
        internal string _CertificateNumber;
        internal string _ComplianceType;
        internal DateTime? _EffectiveDate;
        internal DateTime? _DateReceived;
        internal DateTime? _DateExpired;
        internal string _Description;
        internal string _OperatorStamp;
        internal DateTime _DateTimeStamp;
        /// <summary>
        /// Because JMData is a struct, copying it copies every field, but this ArrayList is copied
        /// only as a reference. The backup and the current data then share one list, so adding or
        /// removing items in place is not undone by CancelEdit. Only assigning a new list to Links
        /// is undone.
        /// </summary>
        internal ArrayList _Links;
        internal string _Notes;
      }

      /// <summary>
      /// Gets and sets JobMiscComplianceId
      /// </summary>
      public double JobMiscComplianceId
      {
        get { return currentData._JobMiscComplianceId; }
        set
        {
          currentData._JobMiscComplianceId = value;
          OnPropertyChanged("JobMiscComplianceId");
        }
      }
      /// <summary>
      /// Gets and sets Job
      /// </summary>
      public string Job
      {
        get { return currentData._Job; }
        set
        {
          currentData._Job = value;
          OnPropertyChanged("Job");
        }
      }
      /// <summary>
      /// Gets and sets Vendor
      /// </summary>
      [UseSectionedComparerForSort]
      public string Vendor
      {
        get { return currentData._Vendor; }
        set
        {
          currentData._Vendor = value;
          OnPropertyChanged("Vendor");
        }
      }
      /// <summary>
      /// Gets and sets Required
      /// </summary>
      public bool Required
      {
        get { return currentData._Required; }
        set
        {
          currentData._Required = value;
          OnPropertyChanged("Required");
        }
      }
      /// <summary>
      /// Gets and sets RequiredForFinalCompliance
      /// </summary>
      public bool RequiredForFinalCompliance
      {
        get { return currentData._RequiredForFinalCompliance; }
        set
        {
          currentData._RequiredForFinalCompliance = value;
          OnPropertyChanged("RequiredForFinalCompliance");
        }
      }
      /// <summary>
      /// Gets and sets Received
      /// </summary>
      public bool Received
      {
        get { return currentData._Received; }
        set
        {
          currentData._Received = value;
          OnPropertyChanged("Received");
        }
      }
      /// <summary>
      /// Gets and sets Received by operator initials
      /// </summary>
      public string ReceivedBy
      {
        get { return currentData._ReceivedBy; }
        set
        {
          currentData._ReceivedBy = value;
          OnPropertyChanged("ReceivedBy");
        }
      }
      /// <summary>
      /// Gets and sets Override compliance
      /// </summary>
      public bool Override
      {
        get { return currentData._Override; }
        set
        {
          currentData._Override = value;
          OnPropertyChanged("Override");
        }
      }
      /// <summary>
      /// Gets and sets CertificateNumber
      /// </summary>
      public string CertificateNumber
      {
        get { return currentData._CertificateNumber; }
        set
        {
          currentData._CertificateNumber = value;
          OnPropertyChanged("CertificateNumber");
        }
      }
      /// <summary>
      /// Gets and sets ComplianceType
      /// </summary>
      public string ComplianceType
      {
        get { return currentData._ComplianceType; }
        set
        {
          currentData._ComplianceType = value;
          OnPropertyChanged("ComplianceType");
        }
      }
      /// <summary>
      /// Gets and sets EffectiveDate
      /// </summary>
      public DateTime? EffectiveDate
      {
        get { return currentData._EffectiveDate; }
        set
        {
          currentData._EffectiveDate = value;
          OnPropertyChanged("EffectiveDate");
        }
      }
      /// <summary>
      /// Gets and sets DateReceived
      /// </summary>
      public DateTime? DateReceived
      {
        get { return currentData._DateReceived; }
        set
        {
          currentData._DateReceived = value;
          OnPropertyChanged("DateReceived");
        }
      }
      /// <summary>
      /// Gets and sets DateExpired
      /// </summary>
      public DateTime? DateExpired
      {
        get { return currentData._DateExpired; }
        set
        {
          currentData._DateExpired = value;
          OnPropertyChanged("DateExpired");
        }
      }
      /// <summary>
      /// Gets and sets Description
      /// </summary>
      public string Description
      {
        get { return currentData._Description; }
        set
        {
          currentData._Description = value;
          OnPropertyChanged("Description");
        }
      }
      /// <summary>
      /// Gets and sets OperatorStamp
      /// </summary>
      public string OperatorStamp
      {
        get { return currentData._OperatorStamp; }
        set
        {
          currentData._OperatorStamp = value;
          OnPropertyChanged("OperatorStamp");
        }
      }
      /// <summary>
      /// Gets and sets DateTimeStamp
      /// </summary>
      public DateTime DateTimeStamp
      {
        // A non-nullable DateTime. After EndEdit clears the snapshot, the snapshot holds
        // DateTime.MinValue here.
        get { return currentData._DateTimeStamp; }
        set
        {
          currentData._DateTimeStamp = value;
          OnPropertyChanged("DateTimeStamp");
        }
      }
      /// <summary>
      /// Attachments to be displayed/entered by the end user, combining the links and any user notes.
      /// </summary>
      public string Attachments
      {
        // Computed on every read from Notes and Links and never stored. Setting Notes or Links
        // directly changes this value but raises no "Attachments" event.
        get { return AttachmentsHelper.FormatAttachments(Notes, Links); }
        set
        {
          string notes = string.Empty;
          System.Collections.ArrayList extractedLinks = new System.Collections.ArrayList();
          // Both out arguments are assigned by the call, so the values given just above are
          // replaced by what ParseAttachments returns.
          AttachmentsHelper.ParseAttachments(value, out notes, out extractedLinks);
          // Setting Notes and Links through their properties raises "Notes" and "Links" before
          // "Attachments", so one assignment produces three events.
          this.Notes = notes;
          this.Links = extractedLinks;
          // Raised last, after Notes and Links already hold the parsed parts, so handlers reading
          // Attachments see the new text.
          this.OnPropertyChanged("Attachments");
        }
      }
      
      /// <summary>
      /// Every property of the class stores into currentData, so replacing the list is undone by
      /// CancelEdit, but changing it in place is not.
      /// </summary>
      public System.Collections.ArrayList Links
      {
        get { return currentData._Links; }
        set
        {
          currentData._Links = value;
          OnPropertyChanged("Links");
        }
      }
      
      /// <summary>
      /// Together with Links, this is the source of the Attachments text. Setting it raises "Notes"
      /// only.
      /// </summary>
      public string Notes
      {
        get { return currentData._Notes; }
        set
        {
          currentData._Notes = value;
          OnPropertyChanged("Notes");
        }
      }

      /// <summary>
      /// Copies through the public setters, so each assignment raises its own PropertyChanged,
      /// eighteen events in all. Links is assigned by reference, so both objects share one list
      /// afterwards. A null argument throws NullReferenceException on the first read.
      /// </summary>
      public void CopyData(JobMisc jm)
      {
          // Outside an edit the source's backup snapshot is taken as it stands. Inside an edit this
          // object keeps the snapshot it took in BeginEdit, so a later CancelEdit restores it.
          if (!this.inTxn)
          {
              this.backupData = jm.backupData;
          }
          // Each assignment goes through the setter and lands in currentData.
          JobMiscComplianceId = jm.JobMiscComplianceId;
          Job = jm.Job;
          Vendor = jm.Vendor;
          Required = jm.Required;
          RequiredForFinalCompliance = jm.RequiredForFinalCompliance;
          Received = jm.Received;
          ReceivedBy = jm.ReceivedBy;
          Override = jm.Override;
          CertificateNumber = jm.CertificateNumber;
          ComplianceType = jm.ComplianceType;
          EffectiveDate = jm.EffectiveDate;
          DateReceived = jm.DateReceived;
          DateExpired = jm.DateExpired;
          Description = jm.Description;
          OperatorStamp = jm.OperatorStamp;
          DateTimeStamp = jm.DateTimeStamp;
          // The list itself is not copied. Later changes made through either object show up in
          // both.
          Links = jm.Links;
          Notes = jm.Notes;
      }

      #region Support for INotifyLoadData

      private bool _loadingData;

      /// <summary>
      /// This method implements INotifyLoadData.BeginLoadData().  You should
      /// call this method when you begin to load data into this instance of
      /// a business object.
      /// </summary>
      public void BeginLoadData()
      {
        // The flag is a bool, not a counter. One EndLoadData ends any number of BeginLoadData
        // calls. OnPropertyChanged does not read it, so every setter raises its event during a
        // load as well.
        _loadingData = true;
      }

      /// <summary>
      /// This method implements INotifyLoadData.EndLoadData().  You should
      /// call this method when you have finished initially loading data into
      /// this instance of a business object.
      /// </summary>
      public void EndLoadData()
      {
        // Resets the flag no matter how many BeginLoadData calls came before.
        _loadingData = false;
      }

      /// <summary>
      /// This method implements INotifyLoadData.HasDataLoaded().  Call this
      /// method at any time to determine if this instance of a business object
      /// is currently loading data.
      /// </summary>
      /// <returns>
      /// Returns true if a call to BeginLoadData() has been placed for which there
      /// has not yet been a matching call to EndLoadData().
      /// </returns>
      public bool HasDataLoaded()
      {
        // Returns true only while a load is in progress, between BeginLoadData and EndLoadData.
        return _loadingData;
      }

      #endregion Support for INotifyLoadData

      #region Support for INotifyPropertyChanged

      /// <summary>
      /// Add and remove property changed event handlers with:
      ///
      ///     instance.PropertyChanged += event handler;
      ///
      ///     instance.PropertyChanged -= event handler;
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Call this method to signal that a property has changed value, which
      /// will fire the PropertyChanged event.
      /// </summary>
      /// <param name="name">The name of the property that has changed</param>
      protected void OnPropertyChanged(string name)
      {
        // With no subscribers, the change is stored and nothing is raised.
        if (PropertyChanged != null)
        {
          // A new event argument is created for each change. The name string is passed through as
          // given by the caller.
          PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
      }
      #endregion Support for INotifyPropertyChanged

      #region Support for IEditableObject

      /// <summary>
      /// True between BeginEdit and the matching EndEdit or CancelEdit. Both of those do nothing
      /// when it is false, so calling them outside an edit changes no data.
      /// </summary>
      private bool inTxn = false;

      /// <summary>
      /// This method implements IEditableObject.BeginEdit().  It is called typically when the user
      /// in a UI chooses to edit this object.
      /// </summary>
      public void BeginEdit()
      {
        // A second BeginEdit during an edit is ignored, so the snapshot from the first call is the
        // one CancelEdit returns to.
        if (!this.inTxn)
        {
          // A struct assignment copies every field at once, so later setter calls on currentData
          // leave this snapshot untouched, except for the shared Links list.
          this.backupData = this.currentData;
          // Set after the snapshot is taken, so CancelEdit never sees a transaction without a
          // backup.
          inTxn = true;
        }
      }

      /// <summary>
      /// This method implements IEditableObject.CancelEdit().  It is called typically when the user
      /// in a UI chooses to cancel certain edits made previously.
      /// </summary>
      public void CancelEdit()
      {
        // CancelEdit without a prior BeginEdit is ignored, so it cannot replace current data with
        // an empty snapshot.
        if (this.inTxn)
        {
          // Restoring the snapshot raises no PropertyChanged, so bound views keep showing the
          // cancelled values until they read the properties again.
          this.currentData = this.backupData;
          // Clearing the flag means a second CancelEdit does nothing, even though the backup still
          // holds the snapshot.
          this.inTxn = false;
        }
      }

      /// <summary>
      /// This method implements IEditableObject.EndEdit().  It is called typically when the user
      /// in a UI chooses to confirm all edits made previously.
      /// </summary>
      public void EndEdit()
      {
        // Only the snapshot is dropped. Current data stays as edited and no event is raised.
        if (this.inTxn)
        {
          // Clears the snapshot to the struct default: null strings, dates and list, false flags,
          // zero id, and DateTime.MinValue for DateTimeStamp.
          this.backupData = new JMData();
          // Clearing the flag makes a following CancelEdit a no-op until the next BeginEdit.
          inTxn = false;
        }
      }

      #endregion Support for IEditableObject
    }

    #endregion JobMisc

  }
}
