using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public partial class JCMJob : EntityBase<JCMJobKey>
    {
        
		/// <summary>
        /// Gets or sets the address 2 for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCADDR2")]
        public string Customer_Address_2
        {
            get
            {
                // The getter only reads through to _data. It does no trimming, defaulting or null
                // handling, so a null stored there comes back as null.
                return _data.Customer_Address_2;
            }
            set
            {
                // The value is stored before the notification is raised, so a listener that reads
                // Customer_Address_2 inside its handler already sees the new value. Swapping these
                // two lines would hand listeners the old value.
                _data.Customer_Address_2 = value;
                // The notification is raised on every assignment, even when the new value equals
                // the current one, so listeners must tolerate repeated notices. nameof keeps the
                // reported name in step with the property if it is renamed, but the field code in
                // the attribute stays as written.
                OnPropertyChanged(nameof(Customer_Address_2));
            }
        }

        /// <summary>
        /// Gets or sets the City for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCCITY")]
        public string Customer_City
        {
            get
            {
                return _data.Customer_City;
            }
            set
            {
                _data.Customer_City = value;
                OnPropertyChanged(nameof(Customer_City));
            }
        }

        /// <summary>
        /// Gets or sets the State/Province for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCSTATE")]
        public string Customer_State
        {
            get
            {
                return _data.Customer_State;
            }
            set
            {
                _data.Customer_State = value;
                OnPropertyChanged(nameof(Customer_State));
            }
        }

        /// <summary>
        /// Gets or sets the ZIP/Postal Code for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCZIP")]
        public string Customer_ZIP_Code
        {
            get
            {
                return _data.Customer_ZIP_Code;
            }
            set
            {
                _data.Customer_ZIP_Code = value;
                OnPropertyChanged(nameof(Customer_ZIP_Code));
            }
        }

        /// <summary>
        /// Gets or sets the Contact 1 name for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCCONT1")]
        public string Customer_Contact_1
        {
            get
            {
                return _data.Customer_Contact_1;
            }
            set
            {
                _data.Customer_Contact_1 = value;
                OnPropertyChanged(nameof(Customer_Contact_1));
            }
        }

        /// <summary>
        /// Gets or sets the Phone 1 number for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCPHN1")]
        public string Customer_Phone_1
        {
            get
            {
                return _data.Customer_Phone_1;
            }
            set
            {
                _data.Customer_Phone_1 = value;
                OnPropertyChanged(nameof(Customer_Phone_1));
            }
        }

        /// <summary>
        /// Gets or sets the FAX number for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCFAX")]
        public string Customer_FAX
        {
            get
            {
                return _data.Customer_FAX;
            }
            set
            {
                _data.Customer_FAX = value;
                OnPropertyChanged(nameof(Customer_FAX));
            }
        }

        /// <summary>
        /// Gets or sets the Address 1 for Job's billing info.
        /// </summary>
        [PervasiveIdentifier("JBADDR1")]
        public string Bill_to_Address_1
        {
            get
            {
                return _data.Bill_to_Address_1;
            }
            set
            {
                _data.Bill_to_Address_1 = value;
                OnPropertyChanged(nameof(Bill_to_Address_1));
            }
        }

        /// <summary>
        /// Gets or sets the  Address 2 for Job's billing info.
        /// </summary>
        [PervasiveIdentifier("JBADDR2")]
        public string Bill_to_Address_2
        {
            get
            {
                return _data.Bill_to_Address_2;
            }
            set
            {
                _data.Bill_to_Address_2 = value;
                OnPropertyChanged(nameof(Bill_to_Address_2));
            }
        }

        /// <summary>
        /// Gets or sets the  Billing city for the Job.
        /// </summary>
        [PervasiveIdentifier("JBCITY")]
        public string Bill_to_city
        {
            get
            {
                return _data.Bill_to_city;
            }
            set
            {
                _data.Bill_to_city = value;
                OnPropertyChanged(nameof(Bill_to_city));
            }
        }

        /// <summary>
        /// Gets or sets the State for the Job billing info.
        /// </summary>
        [PervasiveIdentifier("JBSTATE")]
        public string Bill_to_state
        {
            get
            {
                return _data.Bill_to_state;
            }
            set
            {
                _data.Bill_to_state = value;
                OnPropertyChanged(nameof(Bill_to_state));
            }
        }

        /// <summary>
        /// Gets or sets the ZIP/Postal Code for the Job billing info.
        /// </summary>
        [PervasiveIdentifier("JBZIP")]
        public string Bill_to_ZIP_Code
        {
            get
            {
                return _data.Bill_to_ZIP_Code;
            }
            set
            {
                _data.Bill_to_ZIP_Code = value;
                OnPropertyChanged(nameof(Bill_to_ZIP_Code));
            }
        }
		
		/// <summary>
        /// Gets or sets the Contact 2 name for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCCONT2")]
        public string Customer_Contact_2
        {
            get
            {
                return _data.Customer_Contact_2;
            }
            set
            {
                _data.Customer_Contact_2 = value;
                OnPropertyChanged(nameof(Customer_Contact_2));
            }
        }		


        /// <summary>
        /// Gets or sets the Phone 2 number for the Customer.
        /// </summary>
        [PervasiveIdentifier("JCPHN2")]
        public string Customer_Phone_2
        {
            get
            {
                return _data.Customer_Phone_2;
            }
            set
            {
                _data.Customer_Phone_2 = value;
                OnPropertyChanged(nameof(Customer_Phone_2));
            }
        }

		
        /// <summary>
        /// Gets or sets the number representing the Owner's contract.
        /// </summary>
        [PervasiveIdentifier("JOWNCNT")]
        public string Owner_Contract_ID
        {
            get
            {
                return _data.Owner_Contract_ID;
            }
            set
            {
                _data.Owner_Contract_ID = value;
                OnPropertyChanged(nameof(Owner_Contract_ID));
            }
        }
		

        /// <summary>
        /// Gets or sets the date of the Contract.
        /// </summary>
        [PervasiveIdentifier("JCDATE")]
        public DateTime? Contract_Date
        {
            get
            {
                // Nullable, so a job with no contract date reads as null rather than as a default
                // DateTime. Callers that format or compare this value must handle the null case.
                return _data.Contract_Date;
            }
            set
            {
                // No range or ordering check is made against any other date, and null is passed
                // straight through to _data.
                _data.Contract_Date = value;
                OnPropertyChanged(nameof(Contract_Date));
            }
        }
		


        /// <summary>
        /// Gets or sets the percent of retainage amount.
        /// </summary>
        [PervasiveIdentifier("JRETPCT")]
        public double Contract_Retainage_Percent
        {
            get
            {
                return _data.Contract_Retainage_Percent;
            }
            set
            {
                // Any double is accepted, including a negative value or one above the percent
                // scale, because the setter does no range check. The scale is set by whoever reads
                // this value, not here.
                _data.Contract_Retainage_Percent = value;
                OnPropertyChanged(nameof(Contract_Retainage_Percent));
            }
        }

        /// <summary>
        /// Gets or sets the Contract Type.
        /// </summary>
        [PervasiveIdentifier("JCTYPE")]
        public string Contract_Type
        {
            get
            {
                return _data.Contract_Type;
            }
            set
            {
                _data.Contract_Type = value;
                OnPropertyChanged(nameof(Contract_Type));
            }
        }

        /// <summary>
        /// Gets or sets the Contract number for the Job.
        /// </summary>
        [PervasiveIdentifier("JCNT")]
        public string Contract
        {
            get
            {
                return _data.Contract;
            }
            set
            {
                _data.Contract = value;
                OnPropertyChanged(nameof(Contract));
            }
        }

        /// <summary>
        /// Gets or sets the Contract Item for the Job.
        /// </summary>
        [PervasiveIdentifier("JCNI")]
        public string Item
        {
            get
            {
                return _data.Item;
            }
            set
            {
                _data.Item = value;
                OnPropertyChanged(nameof(Item));
            }
        }

        /// <summary>
        /// Gets or sets the value representing the original contract amount.
        /// </summary>
        [PervasiveIdentifier("JOCNT")]
        public double Original_Contract_Amount
        {
            get
            {
                return _data.Original_Contract_Amount;
            }
            set
            {
                // Only this property is announced. A listener that shows a total built from this
                // amount must subscribe to it directly, because no notice is raised for the total.
                _data.Original_Contract_Amount = value;
                OnPropertyChanged(nameof(Original_Contract_Amount));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing potential COs contract changes.
        /// </summary>
        [PervasiveIdentifier("JPCNTC")]
        public double Potential_CO_Contract_Changes
        {
            get
            {
                return _data.Potential_CO_Contract_Changes;
            }
            set
            {
                _data.Potential_CO_Contract_Changes = value;
                OnPropertyChanged(nameof(Potential_CO_Contract_Changes));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing CO requested contract changes.
        /// </summary>
        [PervasiveIdentifier("JPCNTC2")]
        public double CO_Request_Contract_Changes
        {
            get
            {
                return _data.CO_Request_Contract_Changes;
            }
            set
            {
                _data.CO_Request_Contract_Changes = value;
                OnPropertyChanged(nameof(CO_Request_Contract_Changes));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing verbal okay contract changes.
        /// </summary>
        [PervasiveIdentifier("JPCNTC3")]
        public double Verbal_Okay_Contract_Changes
        {
            get
            {
                return _data.Verbal_Okay_Contract_Changes;
            }
            set
            {
                _data.Verbal_Okay_Contract_Changes = value;
                OnPropertyChanged(nameof(Verbal_Okay_Contract_Changes));
            }
        }
		
        /// <summary>
        /// Gets or sets value representing JTD contract changes.
        /// </summary>
        [PervasiveIdentifier("JACNTC")]
        public double JTD_Aprvd_Contract_Chgs
        {
            get
            {
                return _data.JTD_Aprvd_Contract_Chgs;
            }
            set
            {
                // The job-to-date, year, quarter, month, last-month and next-month contract-change
                // values are stored independently. Changing one never adjusts the others.
                _data.JTD_Aprvd_Contract_Chgs = value;
                OnPropertyChanged(nameof(JTD_Aprvd_Contract_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing revised contract amount.
        /// </summary>
        [PervasiveIdentifier("JRVCNT")]
        public double Revised_Contract_Amount
        {
            get
            {
                return _data.Revised_Contract_Amount;
            }
            set
            {
                // Setting the revised amount does not check it against Original_Contract_Amount or
                // JTD_Aprvd_Contract_Chgs. Setting those values does not update this one either,
                // because each setter writes only its own field and raises only its own
                // notification.
                _data.Revised_Contract_Amount = value;
                OnPropertyChanged(nameof(Revised_Contract_Amount));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the YTD Approved Contract Changes.
        /// </summary>
        [PervasiveIdentifier("JYTDACN")]
        public double YTD_Aprvd_Contract_Chgs
        {
            get
            {
                return _data.YTD_Aprvd_Contract_Chgs;
            }
            set
            {
                _data.YTD_Aprvd_Contract_Chgs = value;
                OnPropertyChanged(nameof(YTD_Aprvd_Contract_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the QTD Approved Contract Changes.
        /// </summary>
        [PervasiveIdentifier("JQTDACN")]
        public double QTD_Aprvd_Contract_Chgs
        {
            get
            {
                return _data.QTD_Aprvd_Contract_Chgs;
            }
            set
            {
                _data.QTD_Aprvd_Contract_Chgs = value;
                OnPropertyChanged(nameof(QTD_Aprvd_Contract_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the MTD Approved Contract Changes.
        /// </summary>
        [PervasiveIdentifier("JMTDACN")]
        public double MTD_Aprvd_Contract_Chgs
        {
            get
            {
                return _data.MTD_Aprvd_Contract_Chgs;
            }
            set
            {
                _data.MTD_Aprvd_Contract_Chgs = value;
                OnPropertyChanged(nameof(MTD_Aprvd_Contract_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the LM Approved Contract Changes.
        /// </summary>
        [PervasiveIdentifier("JLMACN")]
        public double LM_Aprvd_Contract_Chgs
        {
            get
            {
                return _data.LM_Aprvd_Contract_Chgs;
            }
            set
            {
                _data.LM_Aprvd_Contract_Chgs = value;
                OnPropertyChanged(nameof(LM_Aprvd_Contract_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the NM Approved Contract Changes.
        /// </summary>
        [PervasiveIdentifier("JNMACN")]
        public double NM_Aprvd_Contract_Chgs
        {
            get
            {
                return _data.NM_Aprvd_Contract_Chgs;
            }
            set
            {
                _data.NM_Aprvd_Contract_Chgs = value;
                OnPropertyChanged(nameof(NM_Aprvd_Contract_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the JTD Work Completed Billed.
        /// </summary>
        [PervasiveIdentifier("JJTDWB")]
        public double JTD_Work_Billed
        {
            get
            {
                return _data.JTD_Work_Billed;
            }
            set
            {
                // Each billed-work period value is stored as given. The job-to-date figure is not
                // rolled up from the shorter periods anywhere in this class.
                _data.JTD_Work_Billed = value;
                OnPropertyChanged(nameof(JTD_Work_Billed));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the YTD Work Completed Billed.
        /// </summary>
        [PervasiveIdentifier("JYTDWB")]
        public double YTD_Work_Billed
        {
            get
            {
                return _data.YTD_Work_Billed;
            }
            set
            {
                _data.YTD_Work_Billed = value;
                OnPropertyChanged(nameof(YTD_Work_Billed));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the QTD Work Completed Billed.
        /// </summary>
        [PervasiveIdentifier("JQTDWB")]
        public double QTD_Work_Billed
        {
            get
            {
                return _data.QTD_Work_Billed;
            }
            set
            {
                _data.QTD_Work_Billed = value;
                OnPropertyChanged(nameof(QTD_Work_Billed));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the MTD Work Completed Billed.
        /// </summary>
        [PervasiveIdentifier("JMTDWB")]
        public double MTD_Work_Billed
        {
            get
            {
                return _data.MTD_Work_Billed;
            }
            set
            {
                _data.MTD_Work_Billed = value;
                OnPropertyChanged(nameof(MTD_Work_Billed));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the LM Work Completed Billed.
        /// </summary>
        [PervasiveIdentifier("JLMWB")]
        public double LM_Work_Billed
        {
            get
            {
                return _data.LM_Work_Billed;
            }
            set
            {
                _data.LM_Work_Billed = value;
                OnPropertyChanged(nameof(LM_Work_Billed));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the NM Work Completed Billed.
        /// </summary>
        [PervasiveIdentifier("JNMWB")]
        public double NM_Work_Billed
        {
            get
            {
                return _data.NM_Work_Billed;
            }
            set
            {
                _data.NM_Work_Billed = value;
                OnPropertyChanged(nameof(NM_Work_Billed));
            }
        }
        
		/// <summary>
        /// Gets or sets the amount representing the JTD Retainage Held.
        /// </summary>
        [PervasiveIdentifier("JJTDRH")]
        public double JTD_Retainage_Held
        {
            get
            {
                return _data.JTD_Retainage_Held;
            }
            set
            {
                // Retainage held is stored as an amount, independent of
                // Contract_Retainage_Percent. Changing the percent never recomputes any of the
                // held amounts.
                _data.JTD_Retainage_Held = value;
                OnPropertyChanged(nameof(JTD_Retainage_Held));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the YTD Retainage Held.
        /// </summary>
        [PervasiveIdentifier("JYTDRH")]
        public double YTD_Retainage_Held
        {
            get
            {
                return _data.YTD_Retainage_Held;
            }
            set
            {
                _data.YTD_Retainage_Held = value;
                OnPropertyChanged(nameof(YTD_Retainage_Held));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the QTD Retainage Held.
        /// </summary>
        [PervasiveIdentifier("JQTDRH")]
        public double QTD_Retainage_Held
        {
            get
            {
                return _data.QTD_Retainage_Held;
            }
            set
            {
                _data.QTD_Retainage_Held = value;
                OnPropertyChanged(nameof(QTD_Retainage_Held));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the MTD Retainage Held.
        /// </summary>
        [PervasiveIdentifier("JMTDRH")]
        public double MTD_Retainage_Held
        {
            get
            {
                return _data.MTD_Retainage_Held;
            }
            set
            {
                _data.MTD_Retainage_Held = value;
                OnPropertyChanged(nameof(MTD_Retainage_Held));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the LM Retainage Held.
        /// </summary>
        [PervasiveIdentifier("JLMRH")]
        public double LM_Retainage_Held
        {
            get
            {
                return _data.LM_Retainage_Held;
            }
            set
            {
                _data.LM_Retainage_Held = value;
                OnPropertyChanged(nameof(LM_Retainage_Held));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the NM Retainage Held.
        /// </summary>
        [PervasiveIdentifier("JNMRH")]
        public double NM_Retainage_Held
        {
            get
            {
                return _data.NM_Retainage_Held;
            }
            set
            {
                _data.NM_Retainage_Held = value;
                OnPropertyChanged(nameof(NM_Retainage_Held));
            }
        }
        
		/// <summary>
        /// Gets or sets the amount representing the JTD Payments Applied.
        /// </summary>
        [PervasiveIdentifier("JJTDPY")]
        public double JTD_Payments
        {
            get
            {
                return _data.JTD_Payments;
            }
            set
            {
                _data.JTD_Payments = value;
                OnPropertyChanged(nameof(JTD_Payments));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the YTD Payments Applied.
        /// </summary>
        [PervasiveIdentifier("JYTDPY")]
        public double YTD_Payments
        {
            get
            {
                return _data.YTD_Payments;
            }
            set
            {
                _data.YTD_Payments = value;
                OnPropertyChanged(nameof(YTD_Payments));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the QTD Payments Applied.
        /// </summary>
        [PervasiveIdentifier("JQTDPY")]
        public double QTD_Payments
        {
            get
            {
                return _data.QTD_Payments;
            }
            set
            {
                _data.QTD_Payments = value;
                OnPropertyChanged(nameof(QTD_Payments));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the MTD Payments Applied.
        /// </summary>
        [PervasiveIdentifier("JMTDPY")]
        public double MTD_Payments
        {
            get
            {
                return _data.MTD_Payments;
            }
            set
            {
                _data.MTD_Payments = value;
                OnPropertyChanged(nameof(MTD_Payments));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the LM Payments Applied.
        /// </summary>
        [PervasiveIdentifier("JLMPY")]
        public double LM_Payments
        {
            get
            {
                return _data.LM_Payments;
            }
            set
            {
                _data.LM_Payments = value;
                OnPropertyChanged(nameof(LM_Payments));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the NM Payments Applied.
        /// </summary>
        [PervasiveIdentifier("JNMPY")]
        public double NM_Payments
        {
            get
            {
                return _data.NM_Payments;
            }
            set
            {
                _data.NM_Payments = value;
                OnPropertyChanged(nameof(NM_Payments));
            }
        }
        
		/// <summary>
        /// Gets or sets the amount representing the JTD Adjustment applied.
        /// </summary>
        [PervasiveIdentifier("JJTDADJ")]
        public double JTD_Adjustment
        {
            get
            {
                return _data.JTD_Adjustment;
            }
            set
            {
                _data.JTD_Adjustment = value;
                OnPropertyChanged(nameof(JTD_Adjustment));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the YTD Adjustment applied.
        /// </summary>
        [PervasiveIdentifier("JYTDADJ")]
        public double YTD_Adjustment
        {
            get
            {
                return _data.YTD_Adjustment;
            }
            set
            {
                _data.YTD_Adjustment = value;
                OnPropertyChanged(nameof(YTD_Adjustment));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the QTD Adjustment applied.
        /// </summary>
        [PervasiveIdentifier("JQTDADJ")]
        public double QTD_Adjustment
        {
            get
            {
                return _data.QTD_Adjustment;
            }
            set
            {
                _data.QTD_Adjustment = value;
                OnPropertyChanged(nameof(QTD_Adjustment));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the MTD Adjustment applied.
        /// </summary>
        [PervasiveIdentifier("JMTDADJ")]
        public double MTD_Adjustment
        {
            get
            {
                return _data.MTD_Adjustment;
            }
            set
            {
                _data.MTD_Adjustment = value;
                OnPropertyChanged(nameof(MTD_Adjustment));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the LM Adjustment applied.
        /// </summary>
        [PervasiveIdentifier("JLMADJ")]
        public double LM_Adjustment
        {
            get
            {
                return _data.LM_Adjustment;
            }
            set
            {
                _data.LM_Adjustment = value;
                OnPropertyChanged(nameof(LM_Adjustment));
            }
        }
		
        /// <summary>
        /// Gets or sets the amount representing the NM Adjustment applied.
        /// </summary>
        [PervasiveIdentifier("JNMADJ")]
        public double NM_Adjustment
        {
            get
            {
                return _data.NM_Adjustment;
            }
            set
            {
                _data.NM_Adjustment = value;
                OnPropertyChanged(nameof(NM_Adjustment));
            }
        }
        
		/// <summary>
        /// Gets or sets the accounts receivable balance.
        /// </summary>
        [PervasiveIdentifier("JBLBAL")]
        public double Receivable_Balance
        {
            get
            {
                return _data.Receivable_Balance;
            }
            set
            {
                // The receivable balance is stored directly and is not derived here from billed
                // work, retainage, payments or adjustments. Changing those values leaves this one
                // untouched.
                _data.Receivable_Balance = value;
                OnPropertyChanged(nameof(Receivable_Balance));
            }
        }
        
		/// <summary>
        /// Gets or sets the Last Draw accumulated.
        /// </summary>
        [PervasiveIdentifier("JLSTDRR")]
        public string Last_Draw
        {
            get
            {
                // Stored as a string, not a number, so no arithmetic or formatting is applied when
                // it is read or set.
                return _data.Last_Draw;
            }
            set
            {
                _data.Last_Draw = value;
                OnPropertyChanged(nameof(Last_Draw));
            }
        }
        
		/// <summary>
        /// Gets or sets the flag indicating if the Original Estimate has been finalized as true or false.
        /// </summary>
        [PervasiveIdentifier("JOESTFN")]
        public bool Orig_Estimate_Finalized
        {
            get
            {
                return _data.Orig_Estimate_Finalized;
            }
            set
            {
                // The flag is stored on its own. Setting it does not lock Original_Estimate or any
                // other estimate value in this class.
                _data.Orig_Estimate_Finalized = value;
                OnPropertyChanged(nameof(Orig_Estimate_Finalized));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Original Estimate.
        /// </summary>
        [PervasiveIdentifier("JOEST")]
        public double Original_Estimate
        {
            get
            {
                return _data.Original_Estimate;
            }
            set
            {
                _data.Original_Estimate = value;
                OnPropertyChanged(nameof(Original_Estimate));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Pending Estimate Changes.
        /// </summary>
        [PervasiveIdentifier("JPESTC")]
        public double Pending_Estimate_Changes
        {
            get
            {
                return _data.Pending_Estimate_Changes;
            }
            set
            {
                _data.Pending_Estimate_Changes = value;
                OnPropertyChanged(nameof(Pending_Estimate_Changes));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Job to date Total Approved estimate changes.
        /// </summary>
        [PervasiveIdentifier("JAESTC")]
        public double JTD_Aprvd_Estimate_Chgs
        {
            get
            {
                return _data.JTD_Aprvd_Estimate_Chgs;
            }
            set
            {
                _data.JTD_Aprvd_Estimate_Chgs = value;
                OnPropertyChanged(nameof(JTD_Aprvd_Estimate_Chgs));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Total Estimate.
        /// </summary>
        [PervasiveIdentifier("JTEST")]
        public double Total_Estimate
        {
            get
            {
                return _data.Total_Estimate;
            }
            set
            {
                // The total estimate is set independently of Original_Estimate,
                // Pending_Estimate_Changes and the approved estimate changes. Keeping them
                // consistent is left to the caller.
                _data.Total_Estimate = value;
                OnPropertyChanged(nameof(Total_Estimate));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Year to Date Total Approved estimate changes.
        /// </summary>
        [PervasiveIdentifier("JYTDAES")]
        public double YTD_Aprvd_Estimate_Chgs
        {
            get
            {
                return _data.YTD_Aprvd_Estimate_Chgs;
            }
            set
            {
                _data.YTD_Aprvd_Estimate_Chgs = value;
                OnPropertyChanged(nameof(YTD_Aprvd_Estimate_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Quarter to Date Total Approved estimate changes.
        /// </summary>
        [PervasiveIdentifier("JQTDAES")]
        public double QTD_Aprvd_Estimate_Chgs
        {
            get
            {
                return _data.QTD_Aprvd_Estimate_Chgs;
            }
            set
            {
                _data.QTD_Aprvd_Estimate_Chgs = value;
                OnPropertyChanged(nameof(QTD_Aprvd_Estimate_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Month to Date Total Approved estimate changes.
        /// </summary>
        [PervasiveIdentifier("JMTDAES")]
        public double MTD_Aprvd_Estimate_Chgs
        {
            get
            {
                return _data.MTD_Aprvd_Estimate_Chgs;
            }
            set
            {
                _data.MTD_Aprvd_Estimate_Chgs = value;
                OnPropertyChanged(nameof(MTD_Aprvd_Estimate_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Last Month Total Approved estimate changes.
        /// </summary>
        [PervasiveIdentifier("JLMAES")]
        public double LM_Aprvd_Estimate_Chgs
        {
            get
            {
                return _data.LM_Aprvd_Estimate_Chgs;
            }
            set
            {
                _data.LM_Aprvd_Estimate_Chgs = value;
                OnPropertyChanged(nameof(LM_Aprvd_Estimate_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Next Month Total Approved estimate changes.
        /// </summary>
        [PervasiveIdentifier("JNMAES")]
        public double NM_Aprvd_Estimate_Chgs
        {
            get
            {
                return _data.NM_Aprvd_Estimate_Chgs;
            }
            set
            {
                _data.NM_Aprvd_Estimate_Chgs = value;
                OnPropertyChanged(nameof(NM_Aprvd_Estimate_Chgs));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Original Commitment.
        /// </summary>
        [PervasiveIdentifier("JOCOM")]
        public double Original_Commitment
        {
            get
            {
                return _data.Original_Commitment;
            }
            set
            {
                _data.Original_Commitment = value;
                OnPropertyChanged(nameof(Original_Commitment));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Pending Commitment Changes.
        /// </summary>
        [PervasiveIdentifier("JPCOMC")]
        public double Pending_Commitment_Changes
        {
            get
            {
                return _data.Pending_Commitment_Changes;
            }
            set
            {
                _data.Pending_Commitment_Changes = value;
                OnPropertyChanged(nameof(Pending_Commitment_Changes));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing Approved Commitment Changes.
        /// </summary>
        [PervasiveIdentifier("JACOMC")]
        public double Approved_Commitment_Changes
        {
            get
            {
                return _data.Approved_Commitment_Changes;
            }
            set
            {
                _data.Approved_Commitment_Changes = value;
                OnPropertyChanged(nameof(Approved_Commitment_Changes));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Revised Commitment.
        /// </summary>
        [PervasiveIdentifier("JRVCOM")]
        public double Revised_Commitment
        {
            get
            {
                return _data.Revised_Commitment;
            }
            set
            {
                // Independent of Original_Commitment and the pending or approved commitment
                // changes. None of those setters update this value.
                _data.Revised_Commitment = value;
                OnPropertyChanged(nameof(Revised_Commitment));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Commitment Invoiced.
        /// </summary>
        [PervasiveIdentifier("JCOMI")]
        public double Commitment_Invoiced
        {
            get
            {
                return _data.Commitment_Invoiced;
            }
            set
            {
                _data.Commitment_Invoiced = value;
                OnPropertyChanged(nameof(Commitment_Invoiced));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the JTD Cost.
        /// </summary>
        [PervasiveIdentifier("JJTDC")]
        public double JTD_Cost
        {
            get
            {
                return _data.JTD_Cost;
            }
            set
            {
                _data.JTD_Cost = value;
                OnPropertyChanged(nameof(JTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the YTD Cost.
        /// </summary>
        [PervasiveIdentifier("JYTDC")]
        public double YTD_Cost
        {
            get
            {
                return _data.YTD_Cost;
            }
            set
            {
                _data.YTD_Cost = value;
                OnPropertyChanged(nameof(YTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the QTD Cost.
        /// </summary>
        [PervasiveIdentifier("JQTDC")]
        public double QTD_Cost
        {
            get
            {
                return _data.QTD_Cost;
            }
            set
            {
                _data.QTD_Cost = value;
                OnPropertyChanged(nameof(QTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the MTD Cost.
        /// </summary>
        [PervasiveIdentifier("JMTDC")]
        public double MTD_Cost
        {
            get
            {
                return _data.MTD_Cost;
            }
            set
            {
                _data.MTD_Cost = value;
                OnPropertyChanged(nameof(MTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the LM Cost.
        /// </summary>
        [PervasiveIdentifier("JLMC")]
        public double LM_Cost
        {
            get
            {
                return _data.LM_Cost;
            }
            set
            {
                _data.LM_Cost = value;
                OnPropertyChanged(nameof(LM_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the NM Cost.
        /// </summary>
        [PervasiveIdentifier("JNMC")]
        public double NM_Cost
        {
            get
            {
                return _data.NM_Cost;
            }
            set
            {
                _data.NM_Cost = value;
                OnPropertyChanged(nameof(NM_Cost));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the WTD Cost.
        /// </summary>
        [PervasiveIdentifier("JPTDC")]
        public double WTD_Cost
        {
            get
            {
                return _data.WTD_Cost;
            }
            set
            {
                // The field code for this week-to-date value is JPTDC, not a WTD-style code.
                // Renaming the property does not change which field it maps to.
                _data.WTD_Cost = value;
                OnPropertyChanged(nameof(WTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the LW Cost.
        /// </summary>
        [PervasiveIdentifier("JLPC")]
        public double LW_Cost
        {
            get
            {
                return _data.LW_Cost;
            }
            set
            {
                _data.LW_Cost = value;
                OnPropertyChanged(nameof(LW_Cost));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the JTD Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JJTDCT")]
        public double Tax_on_JTD_Cost
        {
            get
            {
                return _data.Tax_on_JTD_Cost;
            }
            set
            {
                // Tax on cost is kept in separate fields per period and is not computed from the
                // matching cost values.
                _data.Tax_on_JTD_Cost = value;
                OnPropertyChanged(nameof(Tax_on_JTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing  the YTD Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JYTDCT")]
        public double Tax_on_YTD_Cost
        {
            get
            {
                return _data.Tax_on_YTD_Cost;
            }
            set
            {
                _data.Tax_on_YTD_Cost = value;
                OnPropertyChanged(nameof(Tax_on_YTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the QTD Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JQTDCT")]
        public double Tax_on_QTD_Cost
        {
            get
            {
                return _data.Tax_on_QTD_Cost;
            }
            set
            {
                _data.Tax_on_QTD_Cost = value;
                OnPropertyChanged(nameof(Tax_on_QTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the MTD Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JMTDCT")]
        public double Tax_on_MTD_Cost
        {
            get
            {
                return _data.Tax_on_MTD_Cost;
            }
            set
            {
                _data.Tax_on_MTD_Cost = value;
                OnPropertyChanged(nameof(Tax_on_MTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the LM Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JLMCT")]
        public double Tax_on_LM_Cost
        {
            get
            {
                return _data.Tax_on_LM_Cost;
            }
            set
            {
                _data.Tax_on_LM_Cost = value;
                OnPropertyChanged(nameof(Tax_on_LM_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the NM Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JNMCT")]
        public double Tax_on_NM_Cost
        {
            get
            {
                return _data.Tax_on_NM_Cost;
            }
            set
            {
                _data.Tax_on_NM_Cost = value;
                OnPropertyChanged(nameof(Tax_on_NM_Cost));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the WTD  Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JPTDCT")]
        public double Tax_on_WTD_Cost
        {
            get
            {
                return _data.Tax_on_WTD_Cost;
            }
            set
            {
                _data.Tax_on_WTD_Cost = value;
                OnPropertyChanged(nameof(Tax_on_WTD_Cost));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing  the LW Tax on Cost.
        /// </summary>
        [PervasiveIdentifier("JLPCT")]
        public double Tax_on_LW_Cost
        {
            get
            {
                return _data.Tax_on_LW_Cost;
            }
            set
            {
                _data.Tax_on_LW_Cost = value;
                OnPropertyChanged(nameof(Tax_on_LW_Cost));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the JTD Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JJTDDP")]
        public double JTD_Dollars_Paid
        {
            get
            {
                return _data.JTD_Dollars_Paid;
            }
            set
            {
                _data.JTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(JTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the YTD Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JYTDDP")]
        public double YTD_Dollars_Paid
        {
            get
            {
                return _data.YTD_Dollars_Paid;
            }
            set
            {
                _data.YTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(YTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the QTD Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JQTDDP")]
        public double QTD_Dollars_Paid
        {
            get
            {
                return _data.QTD_Dollars_Paid;
            }
            set
            {
                _data.QTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(QTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the MTD Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JMTDDP")]
        public double MTD_Dollars_Paid
        {
            get
            {
                return _data.MTD_Dollars_Paid;
            }
            set
            {
                _data.MTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(MTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the LM Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JLMDP")]
        public double LM_Dollars_Paid
        {
            get
            {
                return _data.LM_Dollars_Paid;
            }
            set
            {
                _data.LM_Dollars_Paid = value;
                OnPropertyChanged(nameof(LM_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the NM Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JNMDP")]
        public double NM_Dollars_Paid
        {
            get
            {
                return _data.NM_Dollars_Paid;
            }
            set
            {
                _data.NM_Dollars_Paid = value;
                OnPropertyChanged(nameof(NM_Dollars_Paid));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the WTD Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JPTDDP")]
        public double WTD_Dollars_Paid
        {
            get
            {
                return _data.WTD_Dollars_Paid;
            }
            set
            {
                // The field code is JPTDDP. The attribute, not the property name, decides which
                // field the value maps to.
                _data.WTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(WTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the LW Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JLPDP")]
        public double LW_Dollars_Paid
        {
            get
            {
                return _data.LW_Dollars_Paid;
            }
            set
            {
                _data.LW_Dollars_Paid = value;
                OnPropertyChanged(nameof(LW_Dollars_Paid));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the JTD Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JJTDDPT")]
        public double Tax_on_JTD_Dollars_Paid
        {
            get
            {
                return _data.Tax_on_JTD_Dollars_Paid;
            }
            set
            {
                _data.Tax_on_JTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(Tax_on_JTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the YTD Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JYTDDPT")]
        public double Tax_on_YTD_Dollars_Paid
        {
            get
            {
                return _data.Tax_on_YTD_Dollars_Paid;
            }
            set
            {
                _data.Tax_on_YTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(Tax_on_YTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the QTD Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JQTDDPT")]
        public double Tax_on_QTD_Dollars_Paid
        {
            get
            {
                return _data.Tax_on_QTD_Dollars_Paid;
            }
            set
            {
                _data.Tax_on_QTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(Tax_on_QTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the MTD Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JMTDDPT")]
        public double Tax_on_MTD_Dollars_Paid
        {
            get
            {
                return _data.Tax_on_MTD_Dollars_Paid;
            }
            set
            {
                _data.Tax_on_MTD_Dollars_Paid = value;
                OnPropertyChanged(nameof(Tax_on_MTD_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the LM Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JLMDPT")]
        public double Tax_on_LM_Dollars_Paid
        {
            get
            {
                return _data.Tax_on_LM_Dollars_Paid;
            }
            set
            {
                _data.Tax_on_LM_Dollars_Paid = value;
                OnPropertyChanged(nameof(Tax_on_LM_Dollars_Paid));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the NM Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JNMDPT")]
        public double Tax_on_NM_Dollars_Paid
        {
            get
            {
                return _data.Tax_on_NM_Dollars_Paid;
            }
            set
            {
                _data.Tax_on_NM_Dollars_Paid = value;
                OnPropertyChanged(nameof(Tax_on_NM_Dollars_Paid));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the WTD Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JPTDDPT")]
        public double Tax_on_WTD_Dollars_Pd
        {
            get
            {
                return _data.Tax_on_WTD_Dollars_Pd;
            }
            set
            {
                // The property name ends in _Pd, unlike the other dollars-paid properties.
                // Anything that binds by name, such as nameof here or a listener matching the
                // name, must use this exact spelling.
                _data.Tax_on_WTD_Dollars_Pd = value;
                OnPropertyChanged(nameof(Tax_on_WTD_Dollars_Pd));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the LW Tax on Dollars Paid.
        /// </summary>
        [PervasiveIdentifier("JLPDPT")]
        public double Tax_on_LW_Dollars_Paid
        {
            get
            {
                return _data.Tax_on_LW_Dollars_Paid;
            }
            set
            {
                _data.Tax_on_LW_Dollars_Paid = value;
                OnPropertyChanged(nameof(Tax_on_LW_Dollars_Paid));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Total Tax amount.
        /// </summary>
        [PervasiveIdentifier("JTXAMT")]
        public double Total_Tax_Amount
        {
            get
            {
                return _data.Total_Tax_Amount;
            }
            set
            {
                // The total tax is stored as given and is not summed from the tax-on-cost or
                // tax-on-dollars-paid values.
                _data.Total_Tax_Amount = value;
                OnPropertyChanged(nameof(Total_Tax_Amount));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Total Labor Estimate.
        /// </summary>
        [PervasiveIdentifier("JTLEST")]
        public double Total_Labor_Estimate
        {
            get
            {
                return _data.Total_Labor_Estimate;
            }
            set
            {
                // The labor, material, subcontract, equipment, overhead and other estimates are
                // each stored separately. Total_Estimate is never recomputed when any of them
                // changes.
                _data.Total_Labor_Estimate = value;
                OnPropertyChanged(nameof(Total_Labor_Estimate));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Total Labor Units Estimate.
        /// </summary>
        [PervasiveIdentifier("JLUEST")]
        public double Total_Labor_Units_Est
        {
            get
            {
                return _data.Total_Labor_Units_Est;
            }
            set
            {
                // This value is a unit quantity, stored alongside the labor estimate amount but
                // never derived from it.
                _data.Total_Labor_Units_Est = value;
                OnPropertyChanged(nameof(Total_Labor_Units_Est));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Total Material Estimate.
        /// </summary>
        [PervasiveIdentifier("JTMEST")]
        public double Total_Material_Estimate
        {
            get
            {
                return _data.Total_Material_Estimate;
            }
            set
            {
                _data.Total_Material_Estimate = value;
                OnPropertyChanged(nameof(Total_Material_Estimate));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Total Subcontract Estimate.
        /// </summary>
        [PervasiveIdentifier("JTSEST")]
        public double Total_Subcontract_Est
        {
            get
            {
                return _data.Total_Subcontract_Est;
            }
            set
            {
                _data.Total_Subcontract_Est = value;
                OnPropertyChanged(nameof(Total_Subcontract_Est));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Total Equipment Estimate.
        /// </summary>
        [PervasiveIdentifier("JTEEST")]
        public double Total_Equipment_Estimate
        {
            get
            {
                return _data.Total_Equipment_Estimate;
            }
            set
            {
                _data.Total_Equipment_Estimate = value;
                OnPropertyChanged(nameof(Total_Equipment_Estimate));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Total Equipment Units Estimate.
        /// </summary>
        [PervasiveIdentifier("JEUEST")]
        public double Total_Equipment_Units_Est
        {
            get
            {
                return _data.Total_Equipment_Units_Est;
            }
            set
            {
                // This is an equipment unit quantity, kept apart from Total_Equipment_Estimate and
                // not computed from it.
                _data.Total_Equipment_Units_Est = value;
                OnPropertyChanged(nameof(Total_Equipment_Units_Est));
            }
        }
		
        /// <summary>
        /// Gets or sets the value representing the Total Overhead Estimate.
        /// </summary>
        [PervasiveIdentifier("JTBEST")]
        public double Total_Overhead_Estimate
        {
            get
            {
                return _data.Total_Overhead_Estimate;
            }
            set
            {
                _data.Total_Overhead_Estimate = value;
                OnPropertyChanged(nameof(Total_Overhead_Estimate));
            }
        }
        
		/// <summary>
        /// Gets or sets the value representing the Total Other Estimate.
        /// </summary>
        [PervasiveIdentifier("JTOEST")]
        public double Total_Other_Estimate
        {
            get
            {
                return _data.Total_Other_Estimate;
            }
            set
            {
                _data.Total_Other_Estimate = value;
                OnPropertyChanged(nameof(Total_Other_Estimate));
            }
        }
        
		
		/// <summary>
        /// Gets or sets the value representing the Total Labor Commitment Amounts.
        /// </summary>
        [PervasiveIdentifier("JTLCOM")]
        public double Total_Labor_Commitment
        {
            get
            {
                return _data.Total_Labor_Commitment;
            }
            set
            {
                // The value is stored as given, and only this property's change is announced.
                _data.Total_Labor_Commitment = value;
                OnPropertyChanged(nameof(Total_Labor_Commitment));
            }
        }
        
    }
}
