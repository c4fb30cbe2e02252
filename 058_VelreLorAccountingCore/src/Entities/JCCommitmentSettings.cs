/*
 * Holds one set of commitment defaults and checklist switches as a plain entity. Every property
 * reads or writes one field of the private _data struct, and every setter passes that property's
 * own name to OnPropertyChanged after storing the value. The primary key is the constant 0, so all
 * instances report the same key. Nothing is computed or validated, and each value is stored
 * exactly as given.
 */
namespace VelreLor.AccountingCore.Entities
{
    /// <summary>JCCommitmentSettings class</summary>
    public class JCCommitmentSettings : EntityBase<short>
    {
        /// <summary>CRE Data Values</summary>
        private JCCommitmentSettingsData _data;

        /// <summary>CRE Primary Key Value</summary>
        public override short PrimaryKey
        {
            // Constant key with no backing field: two instances holding different settings still
            // return equal keys, so the key cannot tell them apart.
            get { return 0; }
        }

        /// <summary>Gets or sets the DefaultCommitmentCatgry</summary>
        public string DefaultCommitmentCatgry
        {
            get
            {
                // Until a value is assigned this returns null, because the string field of a new
                // struct starts as null rather than empty.
                return _data.DefaultCommitmentCatgry;
            }
            set
            {
                // Writing through _data works because _data is a field, so the struct is changed
                // in place; a struct reached through a property would hand back a copy, and this
                // assignment would not compile.
                _data.DefaultCommitmentCatgry = value;
                // The name is a string literal, so renaming the property without editing it leaves
                // notifications carrying the old name; the call is made even when the new value
                // equals the old one.
                OnPropertyChanged("DefaultCommitmentCatgry");
            }
        }

        /// <summary>Gets or sets the DefaultRetainagePercent</summary>
        public double DefaultRetainagePercent
        {
            get
            {
                return _data.DefaultRetainagePercent;
            }
            set
            {
                // Any double is stored unchanged, including negative values and NaN; the scale of
                // the percentage is left to the callers that set and read it.
                _data.DefaultRetainagePercent = value;
                OnPropertyChanged("DefaultRetainagePercent");
            }
        }

        /// <summary>Gets or sets the AutoCommitCommitment</summary>
        public bool AutoCommitCommitment
        {
            get
            {
                return _data.AutoCommitCommitment;
            }
            set
            {
                // Starts false on a new instance, like every bool field of the struct, so it stays
                // off until a caller sets it.
                _data.AutoCommitCommitment = value;
                OnPropertyChanged("AutoCommitCommitment");
            }
        }

        /// <summary>Gets or sets the ChklstOptInsuranceRecv</summary>
        public bool ChklstOptInsuranceRecv
        {
            get
            {
                return _data.ChklstOptInsuranceRecv;
            }
            set
            {
                // Each checklist switch is stored on its own; setting one does not change or
                // notify any other.
                _data.ChklstOptInsuranceRecv = value;
                OnPropertyChanged("ChklstOptInsuranceRecv");
            }
        }

        /// <summary>Gets or sets the ChklstOptPaymentBond</summary>
        public bool ChklstOptPaymentBond
        {
            get
            {
                return _data.ChklstOptPaymentBond;
            }
            set
            {
                _data.ChklstOptPaymentBond = value;
                OnPropertyChanged("ChklstOptPaymentBond");
            }
        }

        /// <summary>Gets or sets the ChklstOptPerfmnceBond</summary>
        public bool ChklstOptPerfmnceBond
        {
            get
            {
                return _data.ChklstOptPerfmnceBond;
            }
            set
            {
                _data.ChklstOptPerfmnceBond = value;
                OnPropertyChanged("ChklstOptPerfmnceBond");
            }
        }

        /// <summary>Gets or sets the ChklstOptVerbalApprovl</summary>
        public bool ChklstOptVerbalApprovl
        {
            get
            {
                return _data.ChklstOptVerbalApprovl;
            }
            set
            {
                _data.ChklstOptVerbalApprovl = value;
                OnPropertyChanged("ChklstOptVerbalApprovl");
            }
        }

        /// <summary>Gets or sets the ChklstOptContrctIssued</summary>
        public bool ChklstOptContrctIssued
        {
            get
            {
                return _data.ChklstOptContrctIssued;
            }
            set
            {
                _data.ChklstOptContrctIssued = value;
                OnPropertyChanged("ChklstOptContrctIssued");
            }
        }

        /// <summary>Gets or sets the ChklstOptContrctSigned</summary>
        public bool ChklstOptContrctSigned
        {
            get
            {
                return _data.ChklstOptContrctSigned;
            }
            set
            {
                _data.ChklstOptContrctSigned = value;
                OnPropertyChanged("ChklstOptContrctSigned");
            }
        }

        /// <summary>Gets or sets the MiscChecklst1</summary>
        public bool MiscChecklst1
        {
            get
            {
                return _data.MiscChecklst1;
            }
            set
            {
                // The four MiscChecklst switches follow the same pattern as the named ones, each
                // with its own field and its own notification name.
                _data.MiscChecklst1 = value;
                OnPropertyChanged("MiscChecklst1");
            }
        }

        /// <summary>Gets or sets the MiscChecklst2</summary>
        public bool MiscChecklst2
        {
            get
            {
                return _data.MiscChecklst2;
            }
            set
            {
                _data.MiscChecklst2 = value;
                OnPropertyChanged("MiscChecklst2");
            }
        }

        /// <summary>Gets or sets the MiscChecklst3</summary>
        public bool MiscChecklst3
        {
            get
            {
                return _data.MiscChecklst3;
            }
            set
            {
                _data.MiscChecklst3 = value;
                OnPropertyChanged("MiscChecklst3");
            }
        }

        /// <summary>Gets or sets the MiscChecklst4</summary>
        public bool MiscChecklst4
        {
            get
            {
                return _data.MiscChecklst4;
            }
            set
            {
                _data.MiscChecklst4 = value;
                OnPropertyChanged("MiscChecklst4");
            }
        }

        /// <summary>CRE Data Structure Containing Properties</summary>
        private struct JCCommitmentSettingsData
        {
            /// <summary>
            /// In a new struct this string is null, the double is 0 and every bool below is false.
            /// </summary>
            internal string DefaultCommitmentCatgry;
            internal double DefaultRetainagePercent;
            internal bool AutoCommitCommitment;
            internal bool ChklstOptInsuranceRecv;
            internal bool ChklstOptPaymentBond;
            internal bool ChklstOptPerfmnceBond;
            internal bool ChklstOptVerbalApprovl;
            internal bool ChklstOptContrctIssued;
            internal bool ChklstOptContrctSigned;
            internal bool MiscChecklst1;
            internal bool MiscChecklst2;
            internal bool MiscChecklst3;
            internal bool MiscChecklst4;
        }
    }
}
