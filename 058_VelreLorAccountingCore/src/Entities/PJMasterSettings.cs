using System;
using System.Linq.Expressions;

using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Project-management master settings kept as a single record. The key is fixed at 0, so there
    /// is one settings row, not one per job.
    /// </summary>
    public class PJMasterSettings : EntityBase<Int16>
    {
        #region local data
        /// <summary>
        /// Holds every setting in one struct. All flags start false and all form and category names
        /// start null.
        /// </summary>
        private struct PJMasterSettingsData
        {
            /// <summary>
            /// Names of the forms used for each kind of project document; stored as given, with no
            /// check.
            /// </summary>
            internal string _TransmittalForm;
            internal string _RFIForm;
            internal string _SubmittalForm;
            internal string _MeetingMinutesForm;
            internal string _DrawingForm;
            internal string _FieldReportForm;
            internal string _ChangeRequestForm;
            internal string _ChangeOrderForm;
            internal string _SubcontractCOForm;
            internal string _PurchaseOrderCOForm;
            internal bool _ShowContractAmount;
            internal bool _PrefillJob;
            internal bool _IncludeAttachmentsSend;
            internal bool _IncludeAttachmentsTran;
            internal bool _JobRSEnabled;
            /// <summary>
            /// Category values for labor, material, subcontract, equipment, overhead and other;
            /// stored as given, with no check.
            /// </summary>
            internal string _LaborCategory;
            internal string _MaterialCategory;
            internal string _SubcontractCategory;
            internal string _EquipmentCategory;
            internal string _OverheadCategory;
            internal string _OtherCategory;
            internal bool _AutoAssignCommitmentItem;
            /// <summary>
            /// The Include flags from here through _IncludeJournalEntries are separate switches;
            /// nothing in this class ties one to another.
            /// </summary>
            internal bool _IncludeWeatherSiteCond;
            internal bool _IncludeLabor;
            internal bool _IncludeSubcontractors;
            internal bool _IncludeEquipment;
            internal bool _IncludeMaterials;
            internal bool _IncludeWorkActivitiesAndProgress;
            internal bool _IncludeExtrasWOsAndCOs;
            internal bool _IncludeEvents;
            internal bool _IncludeVisitors;
            internal bool _IncludePayrollTime;
            internal bool _IncludeJournalEntries;
            internal bool _ArchivedFile;
            internal string _OperatorStamp;
            /// <summary>
            /// Holds DateTime.MinValue until it is set.
            /// </summary>
            internal DateTime _DateTimeStamp;
        };

        /// <summary>
        /// Zeroed at construction, so a new object has every option off.
        /// </summary>
        private PJMasterSettingsData _data;

        /// <summary>
        /// The key always reads 0, and writes are dropped with no change notification, so setting a
        /// key cannot move this record to another row.
        /// </summary>
        public override Int16 PrimaryKey { get => 0; set {; } }
        #endregion local data

        #region Properties

        /// <summary>
        /// Gets or sets TransmittalForm
        /// </summary>
        public string TransmittalForm
        {
            get
            {
                // Returns null until a value is set.
                return _data._TransmittalForm;
            }
            set
            {
                // The value is stored as given, with no trimming or check; the notification
                // follows it.
                _data._TransmittalForm = value;
                OnPropertyChanged(nameof(TransmittalForm));
            }
        }

        /// <summary>
        /// Gets or sets RFIForm
        /// </summary>
        public string RFIForm
        {
            get
            {
                return _data._RFIForm;
            }
            set
            {
                _data._RFIForm = value;
                OnPropertyChanged(nameof(RFIForm));
            }
        }

        /// <summary>
        /// Gets or sets SubmittalForm
        /// </summary>
        public string SubmittalForm
        {
            get
            {
                return _data._SubmittalForm;
            }
            set
            {
                _data._SubmittalForm = value;
                OnPropertyChanged(nameof(SubmittalForm));
            }
        }

        /// <summary>
        /// Gets or sets MeetingMinutesForm
        /// </summary>
        public string MeetingMinutesForm
        {
            get
            {
                return _data._MeetingMinutesForm;
            }
            set
            {
                _data._MeetingMinutesForm = value;
                OnPropertyChanged(nameof(MeetingMinutesForm));
            }
        }

        /// <summary>
        /// Gets or sets DrawingForm
        /// </summary>
        public string DrawingForm
        {
            get
            {
                return _data._DrawingForm;
            }
            set
            {
                _data._DrawingForm = value;
                OnPropertyChanged(nameof(DrawingForm));
            }
        }

        /// <summary>
        /// Gets or sets FieldReportForm
        /// </summary>
        public string FieldReportForm
        {
            get
            {
                return _data._FieldReportForm;
            }
            set
            {
                _data._FieldReportForm = value;
                OnPropertyChanged(nameof(FieldReportForm));
            }
        }

        /// <summary>
        /// Gets or sets ChangeRequestForm
        /// </summary>
        public string ChangeRequestForm
        {
            get
            {
                return _data._ChangeRequestForm;
            }
            set
            {
                _data._ChangeRequestForm = value;
                OnPropertyChanged(nameof(ChangeRequestForm));
            }
        }

        /// <summary>
        /// Gets or sets ChangeOrderForm
        /// </summary>
        public string ChangeOrderForm
        {
            get
            {
                return _data._ChangeOrderForm;
            }
            set
            {
                _data._ChangeOrderForm = value;
                OnPropertyChanged(nameof(ChangeOrderForm));
            }
        }

        /// <summary>
        /// Gets or sets SubcontractCOForm
        /// </summary>
        public string SubcontractCOForm
        {
            get
            {
                return _data._SubcontractCOForm;
            }
            set
            {
                _data._SubcontractCOForm = value;
                OnPropertyChanged(nameof(SubcontractCOForm));
            }
        }

        /// <summary>
        /// Gets or sets PurchaseOrderCOForm
        /// </summary>
        public string PurchaseOrderCOForm
        {
            get
            {
                return _data._PurchaseOrderCOForm;
            }
            set
            {
                _data._PurchaseOrderCOForm = value;
                OnPropertyChanged(nameof(PurchaseOrderCOForm));
            }
        }

        /// <summary>
        /// The following showContractAmount description was used by the original code.
        /// Gets or sets a value indicating whether ShowContractAmount
        /// - If 'Show' is checked then the contract balance is shown.
        /// - If 'Don't Show' is checked then the contract balance is hidden.
        /// </summary>
        public bool ShowContractAmount
        {
            // False until set, which is the 'Don't Show' choice described above.
            get
            {
                return _data._ShowContractAmount;
            }
            set
            {
                _data._ShowContractAmount = value;
                OnPropertyChanged(nameof(ShowContractAmount));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether PrefillJob
        /// </summary>
        public bool PrefillJob
        {
            get
            {
                return _data._PrefillJob;
            }
            set
            {
                // Stored as is; this class does not act on it.
                _data._PrefillJob = value;
                OnPropertyChanged(nameof(PrefillJob));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeAttachmentsSend
        /// </summary>
        public bool IncludeAttachmentsSend
        {
            get
            {
                return _data._IncludeAttachmentsSend;
            }
            set
            {
                _data._IncludeAttachmentsSend = value;
                OnPropertyChanged(nameof(IncludeAttachmentsSend));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeAttachmentsTran
        /// </summary>
        public bool IncludeAttachmentsTran
        {
            get
            {
                return _data._IncludeAttachmentsTran;
            }
            set
            {
                _data._IncludeAttachmentsTran = value;
                OnPropertyChanged(nameof(IncludeAttachmentsTran));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether JobRSEnabled
        /// </summary>
        public bool JobRSEnabled
        {
            get
            {
                return _data._JobRSEnabled;
            }
            set
            {
                // Plain stored flag with no side effects here.
                _data._JobRSEnabled = value;
                OnPropertyChanged(nameof(JobRSEnabled));
            }
        }

        /// <summary>
        /// Gets or sets LaborCategory
        /// </summary>
        public string LaborCategory
        {
            get
            {
                return _data._LaborCategory;
            }
            set
            {
                _data._LaborCategory = value;
                OnPropertyChanged(nameof(LaborCategory));
            }
        }

        /// <summary>
        /// Gets or sets MaterialCategory
        /// </summary>
        public string MaterialCategory
        {
            get
            {
                return _data._MaterialCategory;
            }
            set
            {
                _data._MaterialCategory = value;
                OnPropertyChanged(nameof(MaterialCategory));
            }
        }

        /// <summary>
        /// Gets or sets SubcontractCategory
        /// </summary>
        public string SubcontractCategory
        {
            get
            {
                return _data._SubcontractCategory;
            }
            set
            {
                _data._SubcontractCategory = value;
                OnPropertyChanged(nameof(SubcontractCategory));
            }
        }

        /// <summary>
        /// Gets or sets EquipmentCategory
        /// </summary>
        public string EquipmentCategory
        {
            get
            {
                return _data._EquipmentCategory;
            }
            set
            {
                _data._EquipmentCategory = value;
                OnPropertyChanged(nameof(EquipmentCategory));
            }
        }

        /// <summary>
        /// Gets or sets OverheadCategory
        /// </summary>
        public string OverheadCategory
        {
            get
            {
                return _data._OverheadCategory;
            }
            set
            {
                _data._OverheadCategory = value;
                OnPropertyChanged(nameof(OverheadCategory));
            }
        }

        /// <summary>
        /// Gets or sets OtherCategory
        /// </summary>
        public string OtherCategory
        {
            get
            {
                return _data._OtherCategory;
            }
            set
            {
                _data._OtherCategory = value;
                OnPropertyChanged(nameof(OtherCategory));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether AutoAssignCommitmentItem
        /// </summary>
        public bool AutoAssignCommitmentItem
        {
            get
            {
                return _data._AutoAssignCommitmentItem;
            }
            set
            {
                _data._AutoAssignCommitmentItem = value;
                OnPropertyChanged(nameof(AutoAssignCommitmentItem));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeWeatherSiteCond
        /// </summary>
        public bool IncludeWeatherSiteCond
        {
            get
            {
                return _data._IncludeWeatherSiteCond;
            }
            set
            {
                _data._IncludeWeatherSiteCond = value;
                OnPropertyChanged(nameof(IncludeWeatherSiteCond));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeLabor
        /// </summary>
        public bool IncludeLabor
        {
            get
            {
                return _data._IncludeLabor;
            }
            set
            {
                _data._IncludeLabor = value;
                OnPropertyChanged(nameof(IncludeLabor));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeSubcontractors
        /// </summary>
        public bool IncludeSubcontractors
        {
            get
            {
                return _data._IncludeSubcontractors;
            }
            set
            {
                _data._IncludeSubcontractors = value;
                OnPropertyChanged(nameof(IncludeSubcontractors));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeEquipment
        /// </summary>
        public bool IncludeEquipment
        {
            get
            {
                return _data._IncludeEquipment;
            }
            set
            {
                _data._IncludeEquipment = value;
                OnPropertyChanged(nameof(IncludeEquipment));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeMaterials
        /// </summary>
        public bool IncludeMaterials
        {
            get
            {
                return _data._IncludeMaterials;
            }
            set
            {
                _data._IncludeMaterials = value;
                OnPropertyChanged(nameof(IncludeMaterials));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeWorkActivitiesAndProgress
        /// </summary>
        public bool IncludeWorkActivitiesAndProgress
        {
            get
            {
                return _data._IncludeWorkActivitiesAndProgress;
            }
            set
            {
                _data._IncludeWorkActivitiesAndProgress = value;
                OnPropertyChanged(nameof(IncludeWorkActivitiesAndProgress));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeExtrasWOsAndCOs
        /// </summary>
        public bool IncludeExtrasWOsAndCOs
        {
            get
            {
                return _data._IncludeExtrasWOsAndCOs;
            }
            set
            {
                _data._IncludeExtrasWOsAndCOs = value;
                OnPropertyChanged(nameof(IncludeExtrasWOsAndCOs));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeEvents
        /// </summary>
        public bool IncludeEvents
        {
            get
            {
                return _data._IncludeEvents;
            }
            set
            {
                _data._IncludeEvents = value;
                OnPropertyChanged(nameof(IncludeEvents));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeVisitors
        /// </summary>
        public bool IncludeVisitors
        {
            get
            {
                return _data._IncludeVisitors;
            }
            set
            {
                _data._IncludeVisitors = value;
                OnPropertyChanged(nameof(IncludeVisitors));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludePayrollTime
        /// </summary>
        public bool IncludePayrollTime
        {
            get
            {
                return _data._IncludePayrollTime;
            }
            set
            {
                _data._IncludePayrollTime = value;
                OnPropertyChanged(nameof(IncludePayrollTime));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeJournalEntries
        /// </summary>
        public bool IncludeJournalEntries
        {
            get
            {
                return _data._IncludeJournalEntries;
            }
            set
            {
                _data._IncludeJournalEntries = value;
                OnPropertyChanged(nameof(IncludeJournalEntries));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ArchivedFile
        /// </summary>
        public bool ArchivedFile
        {
            get
            {
                // Plain flag; setting it changes only this value and raises its notification.
                return _data._ArchivedFile;
            }
            set
            {
                _data._ArchivedFile = value;
                OnPropertyChanged(nameof(ArchivedFile));
            }
        }

        /// <summary>
        /// Gets or sets the Operator who created the record.
        /// </summary>
        public string OperatorStamp
        {
            get
            {
                // Null until set; nothing here stamps it on its own.
                return _data._OperatorStamp;
            }
            set
            {
                _data._OperatorStamp = value;
                OnPropertyChanged(nameof(OperatorStamp));
            }
        }

        /// <summary>
        /// Gets or sets the Date and Time stamp for when the record was created.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data._DateTimeStamp;
            }
            set
            {
                // The caller must set this value; the class never fills it in.
                _data._DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }
        #endregion Properties
    }
}
