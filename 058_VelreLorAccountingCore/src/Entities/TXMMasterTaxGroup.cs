/*
 * Holds one tax group record as properties over a single private struct, _data. Every property
 * except PrimaryKey has a getter that reads one struct field and a setter that writes that field
 * and then calls OnPropertyChanged with the property's own name. The record starts with
 * group-level values: a key string, a description, a compound flag, a total percent and a state.
 * Nine tax slots follow, each with the same layout, and stamp and row fields close it. PrimaryKey
 * is not stored: it is rebuilt from Tax_Group on every read and written back through the Tax_Group
 * setter. Apart from PrimaryKey, no setter validates its input, compares it with the old value or
 * touches another field, so assignments can come in any order.
 */
using System;
namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Three members override members of EntityBase: PrimaryKey, DateTimeStamp and Row_ID.
    /// Operator_Stamp, Row_Version and the tax fields are declared here as plain properties. The
    /// generic argument ties this entity to TXMMasterTaxGroupKey, the type PrimaryKey must return
    /// and accept.
    /// </summary>
    public class TXMMasterTaxGroup : EntityBase<TXMMasterTaxGroupKey>
    {
        /// <summary>
        /// The key has only one part, Tax_Group. Two instances with equal Tax_Group strings
        /// therefore give keys with equal contents, even when every other field differs.
        /// </summary>
        public override TXMMasterTaxGroupKey PrimaryKey
        {
            get
            {
                // A fresh key object is built on every read. Changing the returned object's
                // Tax_Group does not change this entity; assign PrimaryKey or Tax_Group instead.
                // On a new instance, Tax_Group is still the struct default, null, so the key
                // carries null.
                return new TXMMasterTaxGroupKey
                {
                    Tax_Group = this.Tax_Group,
                };
            }
            set
            {
                // This writes through the Tax_Group property rather than straight into _data. One
                // PrimaryKey assignment therefore reports "Tax_Group" first and "PrimaryKey" on
                // the next line. A null key throws NullReferenceException when value.Tax_Group is
                // read, before either notification and before any state changes.
                this.Tax_Group = value.Tax_Group;
                // This is raised after the Tax_Group notification, so a listener on "PrimaryKey"
                // that reads the key back already gets the new Tax_Group value.
                this.OnPropertyChanged("PrimaryKey");
            }
        }
        //Primary Key and Foreign Key Properties
        public string Tax_Group
        {
            get
            {
                return _data.Tax_Group;
            }
            // Setting Tax_Group directly reports only "Tax_Group" and not "PrimaryKey", even
            // though the key getter is built from this field. A listener that tracks the key has
            // to watch both names.
            set
            {
                _data.Tax_Group = value;
                OnPropertyChanged("Tax_Group");
            }
        }
        /// <summary>
        /// The description is stored exactly as given and is null on a new instance. Its length and
        /// content are not limited here, and it plays no part in the key.
        /// </summary>
        public string Description
        {
            get
            {
                return _data.Description;
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// This is a stored flag only. Nothing in this class uses it in a calculation, so it
        /// changes neither Total_Group_Percent nor any slot percent. It is false until assigned.
        /// </summary>
        public bool Compound_Tax_Rates
        {
            get
            {
                return _data.Compound_Tax_Rates;
            }
            set
            {
                _data.Compound_Tax_Rates = value;
                OnPropertyChanged("Compound_Tax_Rates");
            }
        }
        /// <summary>
        /// This is held apart from the nine Tax_n_Percent values. For example, assigning
        /// Tax_1_Percent = 4 and Tax_2_Percent = 2.5 leaves this at its old value (0 on a new
        /// instance), not 6.5. Whatever computes a total must assign it explicitly. As a plain
        /// double it accepts negative values, NaN and infinity.
        /// </summary>
        public double Total_Group_Percent
        {
            get
            {
                return _data.Total_Group_Percent;
            }
            set
            {
                _data.Total_Group_Percent = value;
                OnPropertyChanged("Total_Group_Percent");
            }
        }
        /// <summary>
        /// This is a plain string that defaults to null. It is not part of PrimaryKey, so changing
        /// it never alters the key or raises "PrimaryKey".
        /// </summary>
        public string State
        {
            get
            {
                return _data.State;
            }
            set
            {
                _data.State = value;
                OnPropertyChanged("State");
            }
        }
        /// <summary>
        /// This starts the first of nine slots. Each slot has ten properties in the same order: the
        /// code Tax_n, its percent, the debit and credit account strings, the retainage debit and
        /// credit account strings, then the AP exclusion flag, the AP retainage tracking flag, the
        /// AR exclusion flag and the AR retainage tracking flag. A slot that is never assigned
        /// keeps its defaults: null strings, 0.0 percent and false flags.
        /// </summary>
        public string Tax_1
        {
            get
            {
                return _data.Tax_1;
            }
            set
            {
                _data.Tax_1 = value;
                OnPropertyChanged("Tax_1");
            }
        }
        /// <summary>
        /// This class does not fix the unit of the percent; it keeps the double as given. 7.25 and
        /// 0.0725 both round-trip unchanged, so callers must use one scale across all slots and
        /// Total_Group_Percent.
        /// </summary>
        public double Tax_1_Percent
        {
            get
            {
                return _data.Tax_1_Percent;
            }
            set
            {
                _data.Tax_1_Percent = value;
                OnPropertyChanged("Tax_1_Percent");
            }
        }
        /// <summary>
        /// Account strings are not checked against anything here. Empty and null are stored like
        /// any other value.
        /// </summary>
        public string Tax_1_Debit_Account
        {
            get
            {
                return _data.Tax_1_Debit_Account;
            }
            set
            {
                _data.Tax_1_Debit_Account = value;
                OnPropertyChanged("Tax_1_Debit_Account");
            }
        }
        /// <summary>
        /// The credit account is independent of the debit account. Setting one never changes or
        /// clears the other, so the two may be equal, or either may be null.
        /// </summary>
        public string Tax_1_Credit_Account
        {
            get
            {
                return _data.Tax_1_Credit_Account;
            }
            set
            {
                _data.Tax_1_Credit_Account = value;
                OnPropertyChanged("Tax_1_Credit_Account");
            }
        }
        /// <summary>
        /// The retainage accounts are kept apart from the ordinary debit and credit accounts. No
        /// Track_*_Retainage flag controls them here, so a retainage account can be stored while
        /// tracking is off.
        /// </summary>
        public string Tax_1_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_1_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_1_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_1_Retainage_DR_Account");
            }
        }
        public string Tax_1_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_1_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_1_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_1_Retainage_CR_Account");
            }
        }
        /// <summary>
        /// Four flags follow, split by side (AP, AR) and by purpose (exclusion, retainage
        /// tracking). Each is its own bool, so all sixteen combinations can be stored, including
        /// exclusion and tracking both on for the same side.
        /// </summary>
        public bool AP_Tax_1_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_1_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_1_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_1_excluded_frm_JC");
            }
        }
        /// <summary>
        /// Setting this true does not require either retainage account to be filled in, because the
        /// setter makes no check against other fields.
        /// </summary>
        public bool Track_AP_Tax_1_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_1_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_1_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_1_Retainage");
            }
        }
        /// <summary>
        /// The AR exclusion flag is separate from the AP one. Setting one leaves the other
        /// unchanged, so the two sides can disagree for the same slot.
        /// </summary>
        public bool AR_Tax_1_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_1_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_1_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_1_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_1_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_1_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_1_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_1_Retainage");
            }
        }
        /// <summary>
        /// Slot 2 repeats slot 1's ten members with the digit changed. The notification strings
        /// follow the same pattern. A field added to one slot needs its property in every slot and
        /// a matching struct field, or the slots stop sharing one layout.
        /// </summary>
        public string Tax_2
        {
            get
            {
                return _data.Tax_2;
            }
            set
            {
                _data.Tax_2 = value;
                OnPropertyChanged("Tax_2");
            }
        }
        /// <summary>
        /// Slots are not summed, ordered or packed by this class. A zero here next to a non-zero
        /// Tax_3_Percent is stored as it is.
        /// </summary>
        public double Tax_2_Percent
        {
            get
            {
                return _data.Tax_2_Percent;
            }
            set
            {
                _data.Tax_2_Percent = value;
                OnPropertyChanged("Tax_2_Percent");
            }
        }
        public string Tax_2_Debit_Account
        {
            get
            {
                return _data.Tax_2_Debit_Account;
            }
            set
            {
                _data.Tax_2_Debit_Account = value;
                OnPropertyChanged("Tax_2_Debit_Account");
            }
        }
        public string Tax_2_Credit_Account
        {
            get
            {
                return _data.Tax_2_Credit_Account;
            }
            set
            {
                _data.Tax_2_Credit_Account = value;
                OnPropertyChanged("Tax_2_Credit_Account");
            }
        }
        public string Tax_2_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_2_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_2_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_2_Retainage_DR_Account");
            }
        }
        public string Tax_2_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_2_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_2_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_2_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_2_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_2_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_2_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_2_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_2_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_2_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_2_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_2_Retainage");
            }
        }
        public bool AR_Tax_2_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_2_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_2_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_2_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_2_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_2_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_2_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_2_Retainage");
            }
        }
        /// <summary>
        /// Slots can be reached only by name; there is no array or indexer over them. Code that
        /// loops over slots 1 to 9 must map each number to these properties itself.
        /// </summary>
        public string Tax_3
        {
            get
            {
                return _data.Tax_3;
            }
            set
            {
                _data.Tax_3 = value;
                OnPropertyChanged("Tax_3");
            }
        }
        /// <summary>
        /// Gaps between slots are allowed. For example, a group using only slots 1 and 3 can leave
        /// Tax_2 null and Tax_2_Percent at 0, and reading Tax_3_Percent is unaffected.
        /// </summary>
        public double Tax_3_Percent
        {
            get
            {
                return _data.Tax_3_Percent;
            }
            set
            {
                _data.Tax_3_Percent = value;
                OnPropertyChanged("Tax_3_Percent");
            }
        }
        public string Tax_3_Debit_Account
        {
            get
            {
                return _data.Tax_3_Debit_Account;
            }
            set
            {
                _data.Tax_3_Debit_Account = value;
                OnPropertyChanged("Tax_3_Debit_Account");
            }
        }
        public string Tax_3_Credit_Account
        {
            get
            {
                return _data.Tax_3_Credit_Account;
            }
            set
            {
                _data.Tax_3_Credit_Account = value;
                OnPropertyChanged("Tax_3_Credit_Account");
            }
        }
        public string Tax_3_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_3_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_3_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_3_Retainage_DR_Account");
            }
        }
        public string Tax_3_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_3_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_3_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_3_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_3_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_3_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_3_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_3_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_3_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_3_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_3_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_3_Retainage");
            }
        }
        public bool AR_Tax_3_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_3_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_3_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_3_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_3_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_3_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_3_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_3_Retainage");
            }
        }
        /// <summary>
        /// A slot's code and percent are set by separate assignments, each with its own
        /// notification. Between the two calls, a listener can see the new code next to the old
        /// percent.
        /// </summary>
        public string Tax_4
        {
            get
            {
                return _data.Tax_4;
            }
            set
            {
                _data.Tax_4 = value;
                OnPropertyChanged("Tax_4");
            }
        }
        public double Tax_4_Percent
        {
            get
            {
                return _data.Tax_4_Percent;
            }
            set
            {
                _data.Tax_4_Percent = value;
                OnPropertyChanged("Tax_4_Percent");
            }
        }
        public string Tax_4_Debit_Account
        {
            get
            {
                return _data.Tax_4_Debit_Account;
            }
            set
            {
                _data.Tax_4_Debit_Account = value;
                OnPropertyChanged("Tax_4_Debit_Account");
            }
        }
        public string Tax_4_Credit_Account
        {
            get
            {
                return _data.Tax_4_Credit_Account;
            }
            set
            {
                _data.Tax_4_Credit_Account = value;
                OnPropertyChanged("Tax_4_Credit_Account");
            }
        }
        public string Tax_4_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_4_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_4_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_4_Retainage_DR_Account");
            }
        }
        public string Tax_4_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_4_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_4_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_4_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_4_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_4_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_4_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_4_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_4_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_4_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_4_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_4_Retainage");
            }
        }
        public bool AR_Tax_4_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_4_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_4_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_4_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_4_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_4_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_4_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_4_Retainage");
            }
        }
        /// <summary>
        /// A slot with a null code and a non-zero percent is accepted, because the percent is not
        /// tied to a code being present.
        /// </summary>
        public string Tax_5
        {
            get
            {
                return _data.Tax_5;
            }
            set
            {
                _data.Tax_5 = value;
                OnPropertyChanged("Tax_5");
            }
        }
        public double Tax_5_Percent
        {
            get
            {
                return _data.Tax_5_Percent;
            }
            set
            {
                _data.Tax_5_Percent = value;
                OnPropertyChanged("Tax_5_Percent");
            }
        }
        public string Tax_5_Debit_Account
        {
            get
            {
                return _data.Tax_5_Debit_Account;
            }
            set
            {
                _data.Tax_5_Debit_Account = value;
                OnPropertyChanged("Tax_5_Debit_Account");
            }
        }
        public string Tax_5_Credit_Account
        {
            get
            {
                return _data.Tax_5_Credit_Account;
            }
            set
            {
                _data.Tax_5_Credit_Account = value;
                OnPropertyChanged("Tax_5_Credit_Account");
            }
        }
        public string Tax_5_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_5_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_5_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_5_Retainage_DR_Account");
            }
        }
        public string Tax_5_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_5_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_5_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_5_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_5_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_5_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_5_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_5_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_5_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_5_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_5_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_5_Retainage");
            }
        }
        public bool AR_Tax_5_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_5_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_5_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_5_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_5_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_5_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_5_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_5_Retainage");
            }
        }
        /// <summary>
        /// Each notification name is a string literal written in its setter, not built with nameof.
        /// If Tax_6 or any other property is renamed, its literal must change too, or listeners
        /// keep receiving the old name.
        /// </summary>
        public string Tax_6
        {
            get
            {
                return _data.Tax_6;
            }
            set
            {
                _data.Tax_6 = value;
                OnPropertyChanged("Tax_6");
            }
        }
        public double Tax_6_Percent
        {
            get
            {
                return _data.Tax_6_Percent;
            }
            set
            {
                _data.Tax_6_Percent = value;
                OnPropertyChanged("Tax_6_Percent");
            }
        }
        public string Tax_6_Debit_Account
        {
            get
            {
                return _data.Tax_6_Debit_Account;
            }
            set
            {
                _data.Tax_6_Debit_Account = value;
                OnPropertyChanged("Tax_6_Debit_Account");
            }
        }
        public string Tax_6_Credit_Account
        {
            get
            {
                return _data.Tax_6_Credit_Account;
            }
            set
            {
                _data.Tax_6_Credit_Account = value;
                OnPropertyChanged("Tax_6_Credit_Account");
            }
        }
        public string Tax_6_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_6_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_6_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_6_Retainage_DR_Account");
            }
        }
        public string Tax_6_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_6_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_6_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_6_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_6_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_6_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_6_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_6_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_6_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_6_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_6_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_6_Retainage");
            }
        }
        public bool AR_Tax_6_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_6_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_6_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_6_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_6_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_6_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_6_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_6_Retainage");
            }
        }
        /// <summary>
        /// The code string is stored and returned by reference, with no trimming or case change.
        /// Reading Tax_7 after writing it gives back the same string instance.
        /// </summary>
        public string Tax_7
        {
            get
            {
                return _data.Tax_7;
            }
            set
            {
                _data.Tax_7 = value;
                OnPropertyChanged("Tax_7");
            }
        }
        public double Tax_7_Percent
        {
            get
            {
                return _data.Tax_7_Percent;
            }
            set
            {
                _data.Tax_7_Percent = value;
                OnPropertyChanged("Tax_7_Percent");
            }
        }
        public string Tax_7_Debit_Account
        {
            get
            {
                return _data.Tax_7_Debit_Account;
            }
            set
            {
                _data.Tax_7_Debit_Account = value;
                OnPropertyChanged("Tax_7_Debit_Account");
            }
        }
        public string Tax_7_Credit_Account
        {
            get
            {
                return _data.Tax_7_Credit_Account;
            }
            set
            {
                _data.Tax_7_Credit_Account = value;
                OnPropertyChanged("Tax_7_Credit_Account");
            }
        }
        public string Tax_7_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_7_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_7_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_7_Retainage_DR_Account");
            }
        }
        public string Tax_7_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_7_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_7_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_7_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_7_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_7_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_7_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_7_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_7_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_7_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_7_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_7_Retainage");
            }
        }
        public bool AR_Tax_7_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_7_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_7_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_7_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_7_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_7_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_7_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_7_Retainage");
            }
        }
        /// <summary>
        /// With slots 8 and 9 the count of nine is complete. There is no tenth slot, so a group
        /// with more codes than nine does not fit in one record.
        /// </summary>
        public string Tax_8
        {
            get
            {
                return _data.Tax_8;
            }
            set
            {
                _data.Tax_8 = value;
                OnPropertyChanged("Tax_8");
            }
        }
        public double Tax_8_Percent
        {
            get
            {
                return _data.Tax_8_Percent;
            }
            set
            {
                _data.Tax_8_Percent = value;
                OnPropertyChanged("Tax_8_Percent");
            }
        }
        public string Tax_8_Debit_Account
        {
            get
            {
                return _data.Tax_8_Debit_Account;
            }
            set
            {
                _data.Tax_8_Debit_Account = value;
                OnPropertyChanged("Tax_8_Debit_Account");
            }
        }
        public string Tax_8_Credit_Account
        {
            get
            {
                return _data.Tax_8_Credit_Account;
            }
            set
            {
                _data.Tax_8_Credit_Account = value;
                OnPropertyChanged("Tax_8_Credit_Account");
            }
        }
        public string Tax_8_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_8_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_8_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_8_Retainage_DR_Account");
            }
        }
        public string Tax_8_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_8_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_8_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_8_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_8_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_8_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_8_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_8_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_8_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_8_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_8_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_8_Retainage");
            }
        }
        public bool AR_Tax_8_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_8_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_8_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_8_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_8_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_8_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_8_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_8_Retainage");
            }
        }
        /// <summary>
        /// This is the last slot. The stamp and row members after it sit outside the slot pattern
        /// and carry no digit.
        /// </summary>
        public string Tax_9
        {
            get
            {
                return _data.Tax_9;
            }
            set
            {
                _data.Tax_9 = value;
                OnPropertyChanged("Tax_9");
            }
        }
        public double Tax_9_Percent
        {
            get
            {
                return _data.Tax_9_Percent;
            }
            set
            {
                _data.Tax_9_Percent = value;
                OnPropertyChanged("Tax_9_Percent");
            }
        }
        public string Tax_9_Debit_Account
        {
            get
            {
                return _data.Tax_9_Debit_Account;
            }
            set
            {
                _data.Tax_9_Debit_Account = value;
                OnPropertyChanged("Tax_9_Debit_Account");
            }
        }
        public string Tax_9_Credit_Account
        {
            get
            {
                return _data.Tax_9_Credit_Account;
            }
            set
            {
                _data.Tax_9_Credit_Account = value;
                OnPropertyChanged("Tax_9_Credit_Account");
            }
        }
        public string Tax_9_Retainage_DR_Account
        {
            get
            {
                return _data.Tax_9_Retainage_DR_Account;
            }
            set
            {
                _data.Tax_9_Retainage_DR_Account = value;
                OnPropertyChanged("Tax_9_Retainage_DR_Account");
            }
        }
        public string Tax_9_Retainage_CR_Account
        {
            get
            {
                return _data.Tax_9_Retainage_CR_Account;
            }
            set
            {
                _data.Tax_9_Retainage_CR_Account = value;
                OnPropertyChanged("Tax_9_Retainage_CR_Account");
            }
        }
        public bool AP_Tax_9_excluded_frm_JC
        {
            get
            {
                return _data.AP_Tax_9_excluded_frm_JC;
            }
            set
            {
                _data.AP_Tax_9_excluded_frm_JC = value;
                OnPropertyChanged("AP_Tax_9_excluded_frm_JC");
            }
        }
        public bool Track_AP_Tax_9_Retainage
        {
            get
            {
                return _data.Track_AP_Tax_9_Retainage;
            }
            set
            {
                _data.Track_AP_Tax_9_Retainage = value;
                OnPropertyChanged("Track_AP_Tax_9_Retainage");
            }
        }
        public bool AR_Tax_9_excluded_frm_JC
        {
            get
            {
                return _data.AR_Tax_9_excluded_frm_JC;
            }
            set
            {
                _data.AR_Tax_9_excluded_frm_JC = value;
                OnPropertyChanged("AR_Tax_9_excluded_frm_JC");
            }
        }
        public bool Track_AR_Tax_9_Retainage
        {
            get
            {
                return _data.Track_AR_Tax_9_Retainage;
            }
            set
            {
                _data.Track_AR_Tax_9_Retainage = value;
                OnPropertyChanged("Track_AR_Tax_9_Retainage");
            }
        }
        /// <summary>
        /// This class never fills in the operator stamp itself. It stays null until a caller or
        /// loader assigns it.
        /// </summary>
        public string Operator_Stamp
        {
            get
            {
                return _data.Operator_Stamp;
            }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }
        /// <summary>
        /// This overrides the base member but stores into _data like the other properties. A new
        /// instance reads default(DateTime) until the stamp is assigned, and the value's Kind is
        /// kept exactly as given.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp ;
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        /// <summary>
        /// This overrides the base member and is kept as a string in _data. It is separate from
        /// PrimaryKey, so changing Row_ID leaves the key untouched and changing the key leaves
        /// Row_ID untouched.
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return _data.Row_ID;
            }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }
        /// <summary>
        /// Unlike DateTimeStamp and Row_ID, this is declared here and does not override anything.
        /// The class never changes it on its own, so any change to the version must come from
        /// outside.
        /// </summary>
        public string Row_Version
        {
            get
            {
                return _data.Row_Version;
            }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        //private data storage struct
        private struct TXMMasterTaxGroupData
        {
            /// <summary>
            /// This struct backs every property. _data is a field, not a property, so the setters
            /// can assign its members in place; through a property that returned the struct, a line
            /// like _data.Tax_Group = value would not compile. A new entity starts with all 99
            /// fields at their defaults: null strings, false flags, 0.0 doubles and
            /// default(DateTime).
            /// </summary>
            internal string Tax_Group;
            internal string Description;
            internal bool Compound_Tax_Rates;
            /// <summary>
            /// This is stored next to the slot percents but not derived from them, and no field
            /// here caches a sum.
            /// </summary>
            internal double Total_Group_Percent;
            internal string State;
            /// <summary>
            /// Slot fields come ten per slot, in the same order as the properties. Slot n's code is
            /// the field at position 6 + 10·(n−1); for n = 3 that is the 26th field, Tax_3.
            /// </summary>
            internal string Tax_1;
            internal double Tax_1_Percent;
            internal string Tax_1_Debit_Account;
            internal string Tax_1_Credit_Account;
            internal string Tax_1_Retainage_DR_Account;
            internal string Tax_1_Retainage_CR_Account;
            internal bool AP_Tax_1_excluded_frm_JC;
            internal bool Track_AP_Tax_1_Retainage;
            internal bool AR_Tax_1_excluded_frm_JC;
            internal bool Track_AR_Tax_1_Retainage;
            internal string Tax_2;
            internal double Tax_2_Percent;
            internal string Tax_2_Debit_Account;
            internal string Tax_2_Credit_Account;
            internal string Tax_2_Retainage_DR_Account;
            internal string Tax_2_Retainage_CR_Account;
            internal bool AP_Tax_2_excluded_frm_JC;
            internal bool Track_AP_Tax_2_Retainage;
            internal bool AR_Tax_2_excluded_frm_JC;
            internal bool Track_AR_Tax_2_Retainage;
            internal string Tax_3;
            internal double Tax_3_Percent;
            internal string Tax_3_Debit_Account;
            internal string Tax_3_Credit_Account;
            internal string Tax_3_Retainage_DR_Account;
            internal string Tax_3_Retainage_CR_Account;
            internal bool AP_Tax_3_excluded_frm_JC;
            internal bool Track_AP_Tax_3_Retainage;
            internal bool AR_Tax_3_excluded_frm_JC;
            internal bool Track_AR_Tax_3_Retainage;
            internal string Tax_4;
            internal double Tax_4_Percent;
            internal string Tax_4_Debit_Account;
            internal string Tax_4_Credit_Account;
            internal string Tax_4_Retainage_DR_Account;
            internal string Tax_4_Retainage_CR_Account;
            internal bool AP_Tax_4_excluded_frm_JC;
            internal bool Track_AP_Tax_4_Retainage;
            internal bool AR_Tax_4_excluded_frm_JC;
            internal bool Track_AR_Tax_4_Retainage;
            internal string Tax_5;
            internal double Tax_5_Percent;
            internal string Tax_5_Debit_Account;
            internal string Tax_5_Credit_Account;
            internal string Tax_5_Retainage_DR_Account;
            internal string Tax_5_Retainage_CR_Account;
            internal bool AP_Tax_5_excluded_frm_JC;
            internal bool Track_AP_Tax_5_Retainage;
            internal bool AR_Tax_5_excluded_frm_JC;
            internal bool Track_AR_Tax_5_Retainage;
            internal string Tax_6;
            internal double Tax_6_Percent;
            internal string Tax_6_Debit_Account;
            internal string Tax_6_Credit_Account;
            internal string Tax_6_Retainage_DR_Account;
            internal string Tax_6_Retainage_CR_Account;
            internal bool AP_Tax_6_excluded_frm_JC;
            internal bool Track_AP_Tax_6_Retainage;
            internal bool AR_Tax_6_excluded_frm_JC;
            internal bool Track_AR_Tax_6_Retainage;
            internal string Tax_7;
            internal double Tax_7_Percent;
            internal string Tax_7_Debit_Account;
            internal string Tax_7_Credit_Account;
            internal string Tax_7_Retainage_DR_Account;
            internal string Tax_7_Retainage_CR_Account;
            internal bool AP_Tax_7_excluded_frm_JC;
            internal bool Track_AP_Tax_7_Retainage;
            internal bool AR_Tax_7_excluded_frm_JC;
            internal bool Track_AR_Tax_7_Retainage;
            internal string Tax_8;
            internal double Tax_8_Percent;
            internal string Tax_8_Debit_Account;
            internal string Tax_8_Credit_Account;
            internal string Tax_8_Retainage_DR_Account;
            internal string Tax_8_Retainage_CR_Account;
            internal bool AP_Tax_8_excluded_frm_JC;
            internal bool Track_AP_Tax_8_Retainage;
            internal bool AR_Tax_8_excluded_frm_JC;
            internal bool Track_AR_Tax_8_Retainage;
            internal string Tax_9;
            internal double Tax_9_Percent;
            internal string Tax_9_Debit_Account;
            internal string Tax_9_Credit_Account;
            internal string Tax_9_Retainage_DR_Account;
            internal string Tax_9_Retainage_CR_Account;
            internal bool AP_Tax_9_excluded_frm_JC;
            internal bool Track_AP_Tax_9_Retainage;
            internal bool AR_Tax_9_excluded_frm_JC;
            internal bool Track_AR_Tax_9_Retainage;
            /// <summary>
            /// The four trailing fields follow the 95 group and slot fields (5 + 9 × 10). They are
            /// read and written only through their matching properties.
            /// </summary>
            internal string Operator_Stamp;
            /// <summary>
            /// DateTime is a value type, so unlike the string stamps it can never be null. An unset
            /// stamp is default(DateTime), and callers must test for that instead of for null.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            /// <summary>
            /// Each property reads and writes exactly one field of this struct. A new property
            /// needs its field added here, or its accessors will not compile.
            /// </summary>
            internal string Row_Version;
        }
        //private data storage
        private TXMMasterTaxGroupData _data;

    }
}
