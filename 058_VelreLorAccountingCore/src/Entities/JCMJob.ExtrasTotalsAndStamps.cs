/*
 * Exposes job amounts for extras, miscellaneous and custom-total slots, plus the operator,
 * date-time stamp, row identity and row version, as JCMJob properties that read and write the
 * _data record directly. Each setter first stores the incoming value in the matching _data member.
 * It then raises OnPropertyChanged with the property's own name as a string, so anything bound by
 * name learns of the change after the store has happened. No accessor validates, converts or
 * derives a value. Each property maps one-to-one onto one _data member and carries one
 * PervasiveIdentifier string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Job entity
    /// </summary>
    public partial class JCMJob : EntityBase<JCMJobKey>
    {

        /// <summary>
        /// Job Extras_NM_Equipment_Cost
        /// </summary>
        [PervasiveIdentifier("JNMXEC")]
        public double Extras_NM_Equipment_Cost
        {
            // The getter reads _data on every call and keeps no copy. It therefore reflects any
            // later change to _data, including one made without going through this setter, and
            // such a change raises no notification.
            get { return _data.Extras_NM_Equipment_Cost; }
            set
            {
                // No range or sanity check runs before the store. A negative amount, zero, NaN or
                // infinity is kept exactly as passed in, and the same holds for every numeric
                // property in this part of the class.
                _data.Extras_NM_Equipment_Cost = value;
                // The literal must spell the property name exactly. With a mismatch the event
                // still fires, but listeners filtering on the name never see this property change.
                OnPropertyChanged("Extras_NM_Equipment_Cost");
            }
        }
        /// <summary>
        /// Job Extras_NM_Equipment_Units
        /// </summary>
        [PervasiveIdentifier("JNMXEU")]
        public double Extras_NM_Equipment_Units
        {
            // Units and cost are separate members with no link between them. Writing
            // Extras_NM_Equipment_Units leaves Extras_NM_Equipment_Cost untouched and announces
            // only its own name.
            get { return _data.Extras_NM_Equipment_Units; }
            set
            {
                _data.Extras_NM_Equipment_Units = value;
                // A view that shows a figure combined from the units and cost pair has to watch
                // both names, since each setter reports just one.
                OnPropertyChanged("Extras_NM_Equipment_Units");
            }
        }
        /// <summary>
        /// Job Extras_NM_Overhead_Cost
        /// </summary>
        [PervasiveIdentifier("JNMXBC")]
        public double Extras_NM_Overhead_Cost
        {
            get { return _data.Extras_NM_Overhead_Cost; }
            set
            {
                _data.Extras_NM_Overhead_Cost = value;
                // The setter does not compare against the current value, so assigning 12.5 when
                // the member already holds 12.5 still raises a notification.
                OnPropertyChanged("Extras_NM_Overhead_Cost");
            }
        }
        /// <summary>
        /// Job Extras_NM_Other_Cost
        /// </summary>
        [PervasiveIdentifier("JNMXOC")]
        public double Extras_NM_Other_Cost
        {
            get { return _data.Extras_NM_Other_Cost; }
            set
            {
                // Storing before notifying matters. A handler that reads Extras_NM_Other_Cost
                // inside the event gets the new value; with the order reversed it would read the
                // old one.
                _data.Extras_NM_Other_Cost = value;
                OnPropertyChanged("Extras_NM_Other_Cost");
            }
        }
        /// <summary>
        /// Job Extras_WTD_Labor_Cost
        /// </summary>
        [PervasiveIdentifier("JPTDXLC")]
        public double Extras_WTD_Labor_Cost
        {
            get { return _data.Extras_WTD_Labor_Cost; }
            set
            {
                // The four Extras_WTD properties follow the same store-then-notify pattern, and
                // none of them reads or updates another member.
                _data.Extras_WTD_Labor_Cost = value;
                OnPropertyChanged("Extras_WTD_Labor_Cost");
            }
        }
        /// <summary>
        /// Job Extras_WTD_Labor_Units
        /// </summary>
        [PervasiveIdentifier("JPTDXLU")]
        public double Extras_WTD_Labor_Units
        {
            get { return _data.Extras_WTD_Labor_Units; }
            set
            {
                _data.Extras_WTD_Labor_Units = value;
                OnPropertyChanged("Extras_WTD_Labor_Units");
            }
        }
        /// <summary>
        /// Job Extras_WTD_Equipment_Cost
        /// </summary>
        [PervasiveIdentifier("JPTDXEC")]
        public double Extras_WTD_Equipment_Cost
        {
            get { return _data.Extras_WTD_Equipment_Cost; }
            set
            {
                // Money kept as double uses binary floating point, so a sum such as 0.1 + 0.2
                // yields 0.30000000000000004. Whatever is written here is stored at that precision
                // and returned unchanged.
                _data.Extras_WTD_Equipment_Cost = value;
                OnPropertyChanged("Extras_WTD_Equipment_Cost");
            }
        }
        /// <summary>
        /// Job Extras_WTD_Equipment_Units
        /// </summary>
        [PervasiveIdentifier("JPTDXEU")]
        public double Extras_WTD_Equipment_Units
        {
            get { return _data.Extras_WTD_Equipment_Units; }
            set
            {
                _data.Extras_WTD_Equipment_Units = value;
                OnPropertyChanged("Extras_WTD_Equipment_Units");
            }
        }
        /// <summary>
        /// Job Extras_JTD_Labor_Dllrs_Paid
        /// </summary>
        [PervasiveIdentifier("JJTDXLD")]
        public double Extras_JTD_Labor_Dllrs_Paid
        {
            get { return _data.Extras_JTD_Labor_Dllrs_Paid; }
            set
            {
                // Each of the six Extras_JTD Dllrs_Paid properties holds its own figure. None is
                // computed from the others, so no single write here updates a combined amount.
                _data.Extras_JTD_Labor_Dllrs_Paid = value;
                OnPropertyChanged("Extras_JTD_Labor_Dllrs_Paid");
            }
        }
        /// <summary>
        /// Job Extras_JTD_Mat_Dllrs_Paid
        /// </summary>
        [PervasiveIdentifier("JJTDXMD")]
        public double Extras_JTD_Mat_Dllrs_Paid
        {
            get { return _data.Extras_JTD_Mat_Dllrs_Paid; }
            set
            {
                _data.Extras_JTD_Mat_Dllrs_Paid = value;
                OnPropertyChanged("Extras_JTD_Mat_Dllrs_Paid");
            }
        }
        /// <summary>
        /// Job Extras_JTD_Sub_Dllrs_Paid
        /// </summary>
        [PervasiveIdentifier("JJTDXSD")]
        public double Extras_JTD_Sub_Dllrs_Paid
        {
            get { return _data.Extras_JTD_Sub_Dllrs_Paid; }
            set
            {
                _data.Extras_JTD_Sub_Dllrs_Paid = value;
                OnPropertyChanged("Extras_JTD_Sub_Dllrs_Paid");
            }
        }
        /// <summary>
        /// Job Extras_JTD_Equipment_Dllrs_Paid
        /// </summary>
        [PervasiveIdentifier("JJTDXED")]
        public double Extras_JTD_Equipment_Dllrs_Paid
        {
            get { return _data.Extras_JTD_Equipment_Dllrs_Paid; }
            set
            {
                _data.Extras_JTD_Equipment_Dllrs_Paid = value;
                OnPropertyChanged("Extras_JTD_Equipment_Dllrs_Paid");
            }
        }
        /// <summary>
        /// Job Extras_JTD_Ovrhd_Dllrs_Paid
        /// </summary>
        [PervasiveIdentifier("JJTDXBD")]
        public double Extras_JTD_Ovrhd_Dllrs_Paid
        {
            get { return _data.Extras_JTD_Ovrhd_Dllrs_Paid; }
            set
            {
                _data.Extras_JTD_Ovrhd_Dllrs_Paid = value;
                OnPropertyChanged("Extras_JTD_Ovrhd_Dllrs_Paid");
            }
        }
        /// <summary>
        /// Job Extras_JTD_Other_Dllrs_Paid
        /// </summary>
        [PervasiveIdentifier("JJTDXOD")]
        public double Extras_JTD_Other_Dllrs_Paid
        {
            get { return _data.Extras_JTD_Other_Dllrs_Paid; }
            set
            {
                _data.Extras_JTD_Other_Dllrs_Paid = value;
                OnPropertyChanged("Extras_JTD_Other_Dllrs_Paid");
            }
        }
        /// <summary>
        /// Job Msc_Extra_Amt_1
        /// </summary>
        [PervasiveIdentifier("JXEFA1")]
        public double Msc_Extra_Amt_1
        {
            get { return _data.Msc_Extra_Amt_1; }
            set
            {
                // Msc_Extra_Amt_1 to Msc_Extra_Amt_3 share identical logic. Only the digit in the
                // member name, the notification string and the identifier string tell them apart.
                _data.Msc_Extra_Amt_1 = value;
                OnPropertyChanged("Msc_Extra_Amt_1");
            }
        }
        /// <summary>
        /// Job Msc_Extra_Amt_2
        /// </summary>
        [PervasiveIdentifier("JXEFA2")]
        public double Msc_Extra_Amt_2
        {
            get { return _data.Msc_Extra_Amt_2; }
            set
            {
                _data.Msc_Extra_Amt_2 = value;
                OnPropertyChanged("Msc_Extra_Amt_2");
            }
        }
        /// <summary>
        /// Job Msc_Extra_Amt_3
        /// </summary>
        [PervasiveIdentifier("JXEFA3")]
        public double Msc_Extra_Amt_3
        {
            get { return _data.Msc_Extra_Amt_3; }
            set
            {
                _data.Msc_Extra_Amt_3 = value;
                OnPropertyChanged("Msc_Extra_Amt_3");
            }
        }
        /// <summary>
        /// Job Extras_Stored_Material
        /// </summary>
        [PervasiveIdentifier("JXPFA1")]
        public double Extras_Stored_Material
        {
            get { return _data.Extras_Stored_Material; }
            set
            {
                // The PervasiveIdentifier string differs from the property name. Renaming the
                // property leaves the attribute value as it was, while the notification literal
                // has to change along with the name.
                _data.Extras_Stored_Material = value;
                OnPropertyChanged("Extras_Stored_Material");
            }
        }
        /// <summary>
        /// Job Extras_Cost_At_Comp
        /// </summary>
        [PervasiveIdentifier("JXPFA2")]
        public double Extras_Cost_At_Comp
        {
            // Extras_Cost_At_Comp and Extras_Cost_To_Comp are stored independently, and setting
            // one does not recompute the other.
            get { return _data.Extras_Cost_At_Comp; }
            set
            {
                _data.Extras_Cost_At_Comp = value;
                OnPropertyChanged("Extras_Cost_At_Comp");
            }
        }
        /// <summary>
        /// Job Extras_Cost_To_Comp
        /// </summary>
        [PervasiveIdentifier("JXPFA3")]
        public double Extras_Cost_To_Comp
        {
            get { return _data.Extras_Cost_To_Comp; }
            set
            {
                _data.Extras_Cost_To_Comp = value;
                OnPropertyChanged("Extras_Cost_To_Comp");
            }
        }
        /// <summary>
        /// Job Extras_Lab_Hrs_To_Comp
        /// </summary>
        [PervasiveIdentifier("JXPFA4")]
        public double Extras_Lab_Hrs_To_Comp
        {
            // Extras_Lab_Hrs_To_Comp is a double like the cost fields, so fractional hours such as
            // 7.5 are kept without rounding.
            get { return _data.Extras_Lab_Hrs_To_Comp; }
            set
            {
                _data.Extras_Lab_Hrs_To_Comp = value;
                OnPropertyChanged("Extras_Lab_Hrs_To_Comp");
            }
        }
        /// <summary>
        /// Job Extras_Msc_CC_Amt_5
        /// </summary>
        [PervasiveIdentifier("JXPFA5")]
        public double Extras_Msc_CC_Amt_5
        {
            get { return _data.Extras_Msc_CC_Amt_5; }
            set
            {
                _data.Extras_Msc_CC_Amt_5 = value;
                OnPropertyChanged("Extras_Msc_CC_Amt_5");
            }
        }
        /// <summary>
        /// Job Extras_Msc_CC_Amt_6
        /// </summary>
        [PervasiveIdentifier("JXPFA6")]
        public double Extras_Msc_CC_Amt_6
        {
            get { return _data.Extras_Msc_CC_Amt_6; }
            set
            {
                _data.Extras_Msc_CC_Amt_6 = value;
                OnPropertyChanged("Extras_Msc_CC_Amt_6");
            }
        }
        /// <summary>
        /// Job Extras_Msc_Cat_Amt_1
        /// </summary>
        [PervasiveIdentifier("JXCFA1")]
        public double Extras_Msc_Cat_Amt_1
        {
            // The four Extras_Msc_Cat_Amt properties are plain slots. The getter returns the
            // stored value with no lookup or scaling.
            get { return _data.Extras_Msc_Cat_Amt_1; }
            set
            {
                _data.Extras_Msc_Cat_Amt_1 = value;
                OnPropertyChanged("Extras_Msc_Cat_Amt_1");
            }
        }
        /// <summary>
        /// Job Extras_Msc_Cat_Amt_2
        /// </summary>
        [PervasiveIdentifier("JXCFA2")]
        public double Extras_Msc_Cat_Amt_2
        {
            get { return _data.Extras_Msc_Cat_Amt_2; }
            set
            {
                _data.Extras_Msc_Cat_Amt_2 = value;
                OnPropertyChanged("Extras_Msc_Cat_Amt_2");
            }
        }
        /// <summary>
        /// Job Extras_Msc_Cat_Amt_3
        /// </summary>
        [PervasiveIdentifier("JXCFA3")]
        public double Extras_Msc_Cat_Amt_3
        {
            get { return _data.Extras_Msc_Cat_Amt_3; }
            set
            {
                _data.Extras_Msc_Cat_Amt_3 = value;
                OnPropertyChanged("Extras_Msc_Cat_Amt_3");
            }
        }
        /// <summary>
        /// Job Extras_Msc_Cat_Amt_4
        /// </summary>
        [PervasiveIdentifier("JXCFA4")]
        public double Extras_Msc_Cat_Amt_4
        {
            get { return _data.Extras_Msc_Cat_Amt_4; }
            set
            {
                _data.Extras_Msc_Cat_Amt_4 = value;
                OnPropertyChanged("Extras_Msc_Cat_Amt_4");
            }
        }
        /// <summary>
        /// Job Extras_Custom_Total_1_Total
        /// </summary>
        [PervasiveIdentifier("JFRMTX1")]
        public double Extras_Custom_Total_1_Total
        {
            // Despite the _Total suffix, the getter sums nothing; it returns whatever was last
            // stored in Extras_Custom_Total_1_Total. The setter accepts any value without checking
            // it against other members.
            get { return _data.Extras_Custom_Total_1_Total; }
            set
            {
                _data.Extras_Custom_Total_1_Total = value;
                OnPropertyChanged("Extras_Custom_Total_1_Total");
            }
        }
        /// <summary>
        /// Job Extras_Custom_Total_2_Total
        /// </summary>
        [PervasiveIdentifier("JFRMTX2")]
        public double Extras_Custom_Total_2_Total
        {
            get { return _data.Extras_Custom_Total_2_Total; }
            set
            {
                _data.Extras_Custom_Total_2_Total = value;
                OnPropertyChanged("Extras_Custom_Total_2_Total");
            }
        }
        /// <summary>
        /// Job Extras_Custom_Total_3_Total
        /// </summary>
        [PervasiveIdentifier("JFRMTX3")]
        public double Extras_Custom_Total_3_Total
        {
            get { return _data.Extras_Custom_Total_3_Total; }
            set
            {
                _data.Extras_Custom_Total_3_Total = value;
                OnPropertyChanged("Extras_Custom_Total_3_Total");
            }
        }
        /// <summary>
        /// Job Extras_Custom_Total_4_Total
        /// </summary>
        [PervasiveIdentifier("JFRMTX4")]
        public double Extras_Custom_Total_4_Total
        {
            get { return _data.Extras_Custom_Total_4_Total; }
            set
            {
                _data.Extras_Custom_Total_4_Total = value;
                OnPropertyChanged("Extras_Custom_Total_4_Total");
            }
        }
        /// <summary>
        /// Job Extras_Custom_Total_5_Total
        /// </summary>
        [PervasiveIdentifier("JFRMTX5")]
        public double Extras_Custom_Total_5_Total
        {
            get { return _data.Extras_Custom_Total_5_Total; }
            set
            {
                _data.Extras_Custom_Total_5_Total = value;
                OnPropertyChanged("Extras_Custom_Total_5_Total");
            }
        }
        /// <summary>
        /// Job Extras_Custom_Total_6_Total
        /// </summary>
        [PervasiveIdentifier("JFRMTX6")]
        public double Extras_Custom_Total_6_Total
        {
            // Extras_Custom_Total_6_Total closes a set of six custom-total slots that share
            // identical pass-through logic.
            get { return _data.Extras_Custom_Total_6_Total; }
            set
            {
                _data.Extras_Custom_Total_6_Total = value;
                OnPropertyChanged("Extras_Custom_Total_6_Total");
            }
        }
        /// <summary>
        /// Job Operator_Stamp
        /// </summary>
        [PervasiveIdentifier("JOSTAMP")]
        public string Operator_Stamp
        {
            // Operator_Stamp is a reference type. A null passes through the setter unchanged and
            // the getter hands it back as is, with no trimming or length limit.
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }
        /// <summary>
        /// Job DateTimeStamp
        /// </summary>
        [PervasiveIdentifier("JDSTAMP")]
        public override DateTime DateTimeStamp
        {
            // Because this property is marked override, code holding the object as
            // EntityBase<JCMJobKey> reaches this accessor through virtual dispatch and still
            // triggers the notification below.
            get { return _data.DateTimeStamp; }
            set
            {
                // The DateTime is stored as given, with no conversion of its Kind and no rounding,
                // so it keeps whatever ticks and Kind the caller supplied.
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        /// <summary>
        /// Job Row_ID
        /// </summary>
        [PervasiveIdentifier("JRWID")]
        public override string Row_ID
        {
            // Row_ID is also an override of the base member, so reads and writes through the base
            // type land on the same _data member.
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }
        /// <summary>
        /// Job Row_Version
        /// </summary>
        [PervasiveIdentifier("JRWVR")]
        public string Row_Version
        {
            // Row_Version has no override keyword, so it belongs to JCMJob alone and is reached
            // only through a JCMJob reference.
            get { return _data.Row_Version; }
            set
            {
                // The incoming string overwrites the stored version without being compared to the
                // current one. Nothing in this setter rejects a repeated or older value.
                _data.Row_Version = value;
                // As with the other setters, the notification goes out for every assignment,
                // including one that rewrites the same version string.
                OnPropertyChanged("Row_Version");
            }
        }
        /// <summary>
        /// constructor
        /// </summary>
        public JCMJob()
        {

        }
    }
}
