/*
 * Exposes a job's commitment totals, invoiced commitments, period costs and units, paid amounts,
 * dates, percent complete, numbered amounts, custom totals and extras contract figures as
 * read-write properties of JCMJob. Every getter returns the matching member of _data unchanged.
 * Every setter first writes the value into _data and then calls OnPropertyChanged with the
 * property's own name, so a handler that reads the property during the notification sees the new
 * value. Each property also carries a PervasiveIdentifier attribute holding a field code. No
 * property computes, checks or rounds anything, and no setter writes or announces any property but
 * its own.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public partial class JCMJob : EntityBase<JCMJobKey>
    {
        /// <summary>
        /// The field code in the attribute does not follow from the property name, so anything that
        /// maps codes to properties has to read the attribute rather than build a code from the
        /// name. Every code attached in this partial is distinct, so no two properties here claim
        /// the same code.
        /// </summary>
        [PervasiveIdentifier("JTMCOM")]
        public double Total_Material_Commitment
        {
            // Returns what _data holds for this member with no conversion or default, so a record
            // that has never been assigned shows whatever initial value _data gives it.
            get { return _data.Total_Material_Commitment; }
            // Store first, notify second: with the order reversed, a handler reading
            // Total_Material_Commitment would still get the old amount. There is no equality
            // check, so assigning 500 over an existing 500 still raises the notification.
            set { _data.Total_Material_Commitment = value; OnPropertyChanged("Total_Material_Commitment"); }
        }
        /// <summary>
        /// Any double is accepted, including negative amounts, NaN and infinities, because nothing
        /// between the assignment and _data inspects the value.
        /// </summary>
        [PervasiveIdentifier("JTSCOM")]
        public double Total_Sub_Commitment
        {
            get { return _data.Total_Sub_Commitment; }
            set { _data.Total_Sub_Commitment = value; OnPropertyChanged("Total_Sub_Commitment"); }
        }
        /// <summary>
        /// No combined commitment total is kept across the five categories. A caller that needs one
        /// sums them itself: for example, 100 + 200 + 300 + 0 + 50 gives 650. It also has to listen
        /// for all five names to keep that sum current.
        /// </summary>
        [PervasiveIdentifier("JTECOM")]
        public double Total_Equipment_Commitment
        {
            get { return _data.Total_Equipment_Commitment; }
            set { _data.Total_Equipment_Commitment = value; OnPropertyChanged("Total_Equipment_Commitment"); }
        }
        [PervasiveIdentifier("JTBCOM")]
        public double Total_Overhead_Commitment
        {
            get { return _data.Total_Overhead_Commitment; }
            set { _data.Total_Overhead_Commitment = value; OnPropertyChanged("Total_Overhead_Commitment"); }
        }
        [PervasiveIdentifier("JTOCOM")]
        public double Total_Other_Commitment
        {
            get { return _data.Total_Other_Commitment; }
            set { _data.Total_Other_Commitment = value; OnPropertyChanged("Total_Other_Commitment"); }
        }
        /// <summary>
        /// Invoiced amounts are not tied to the commitment totals. Setting Total_Sub_Commitment to
        /// 1000 and Commitment_Invoiced__Sub to 1200 stores both exactly as given, because neither
        /// setter reads the other.
        /// </summary>
        [PervasiveIdentifier("JCOMIL")]
        public double Commitment_Invoiced__Labor
        {
            get { return _data.Commitment_Invoiced__Labor; }
            // The name passed to OnPropertyChanged is a string literal, double underscore
            // included. Renaming the property without changing the literal would make listeners
            // that match by name miss the change.
            set { _data.Commitment_Invoiced__Labor = value; OnPropertyChanged("Commitment_Invoiced__Labor"); }
        }
        [PervasiveIdentifier("JCOMIM")]
        public double Commitment_Invoiced__Material
        {
            get { return _data.Commitment_Invoiced__Material; }
            set { _data.Commitment_Invoiced__Material = value; OnPropertyChanged("Commitment_Invoiced__Material"); }
        }
        [PervasiveIdentifier("JCOMIS")]
        public double Commitment_Invoiced__Sub
        {
            get { return _data.Commitment_Invoiced__Sub; }
            set { _data.Commitment_Invoiced__Sub = value; OnPropertyChanged("Commitment_Invoiced__Sub"); }
        }
        [PervasiveIdentifier("JCOMIE")]
        public double Commitment_Invoiced__Equipment
        {
            get { return _data.Commitment_Invoiced__Equipment; }
            set { _data.Commitment_Invoiced__Equipment = value; OnPropertyChanged("Commitment_Invoiced__Equipment"); }
        }
        [PervasiveIdentifier("JCOMIB")]
        public double Commitment_Invoiced__Overhead
        {
            get { return _data.Commitment_Invoiced__Overhead; }
            set { _data.Commitment_Invoiced__Overhead = value; OnPropertyChanged("Commitment_Invoiced__Overhead"); }
        }
        [PervasiveIdentifier("JCOMIO")]
        public double Commitment_Invoiced__Other
        {
            get { return _data.Commitment_Invoiced__Other; }
            set { _data.Commitment_Invoiced__Other = value; OnPropertyChanged("Commitment_Invoiced__Other"); }
        }
        /// <summary>
        /// Cost and units are separate doubles, and no rate is derived here. A caller wanting cost
        /// per unit divides itself, for example 1200 over 40 giving 30. With zero units, double
        /// division yields infinity or NaN instead of throwing, so that case needs its own check.
        /// </summary>
        [PervasiveIdentifier("JJTDLC")]
        public double JTD_Labor_Cost
        {
            get { return _data.JTD_Labor_Cost; }
            set { _data.JTD_Labor_Cost = value; OnPropertyChanged("JTD_Labor_Cost"); }
        }
        /// <summary>
        /// Units are doubles, so fractional quantities such as 7.5 are kept exactly as assigned and
        /// never rounded to whole units.
        /// </summary>
        [PervasiveIdentifier("JJTDLU")]
        public double JTD_Labor_Units
        {
            get { return _data.JTD_Labor_Units; }
            set { _data.JTD_Labor_Units = value; OnPropertyChanged("JTD_Labor_Units"); }
        }
        [PervasiveIdentifier("JJTDMC")]
        public double JTD_Material_Cost
        {
            get { return _data.JTD_Material_Cost; }
            set { _data.JTD_Material_Cost = value; OnPropertyChanged("JTD_Material_Cost"); }
        }
        [PervasiveIdentifier("JJTDSC")]
        public double JTD_Subcontract_Cost
        {
            get { return _data.JTD_Subcontract_Cost; }
            set { _data.JTD_Subcontract_Cost = value; OnPropertyChanged("JTD_Subcontract_Cost"); }
        }
        /// <summary>
        /// Equipment cost and equipment units are written independently. Units of 0 next to a cost
        /// of 500 is therefore accepted, and any per-unit figure a caller derives from the pair is
        /// then undefined.
        /// </summary>
        [PervasiveIdentifier("JJTDEC")]
        public double JTD_Equipment_Cost
        {
            get { return _data.JTD_Equipment_Cost; }
            set { _data.JTD_Equipment_Cost = value; OnPropertyChanged("JTD_Equipment_Cost"); }
        }
        [PervasiveIdentifier("JJTDEU")]
        public double JTD_Equipment_Units
        {
            get { return _data.JTD_Equipment_Units; }
            set { _data.JTD_Equipment_Units = value; OnPropertyChanged("JTD_Equipment_Units"); }
        }
        [PervasiveIdentifier("JJTDBC")]
        public double JTD_Overhead_Cost
        {
            get { return _data.JTD_Overhead_Cost; }
            set { _data.JTD_Overhead_Cost = value; OnPropertyChanged("JTD_Overhead_Cost"); }
        }
        [PervasiveIdentifier("JJTDOC")]
        public double JTD_Other_Cost
        {
            get { return _data.JTD_Other_Cost; }
            set { _data.JTD_Other_Cost = value; OnPropertyChanged("JTD_Other_Cost"); }
        }
        /// <summary>
        /// The JTD, MTD, LM, NM and WTD series are independent members. Raising MTD_Labor_Cost from
        /// 100 to 150 leaves JTD_Labor_Cost unchanged and announces only "MTD_Labor_Cost", so any
        /// carrying of amounts between series is up to the caller, with one write and one
        /// notification per property.
        /// </summary>
        [PervasiveIdentifier("JMTDLC")]
        public double MTD_Labor_Cost
        {
            get { return _data.MTD_Labor_Cost; }
            set { _data.MTD_Labor_Cost = value; OnPropertyChanged("MTD_Labor_Cost"); }
        }
        [PervasiveIdentifier("JMTDLU")]
        public double MTD_Labor_Units
        {
            get { return _data.MTD_Labor_Units; }
            set { _data.MTD_Labor_Units = value; OnPropertyChanged("MTD_Labor_Units"); }
        }
        [PervasiveIdentifier("JMTDMC")]
        public double MTD_Material_Cost
        {
            get { return _data.MTD_Material_Cost; }
            set { _data.MTD_Material_Cost = value; OnPropertyChanged("MTD_Material_Cost"); }
        }
        [PervasiveIdentifier("JMTDSC")]
        public double MTD_Subcontract_Cost
        {
            get { return _data.MTD_Subcontract_Cost; }
            set { _data.MTD_Subcontract_Cost = value; OnPropertyChanged("MTD_Subcontract_Cost"); }
        }
        [PervasiveIdentifier("JMTDEC")]
        public double MTD_Equipment_Cost
        {
            get { return _data.MTD_Equipment_Cost; }
            set { _data.MTD_Equipment_Cost = value; OnPropertyChanged("MTD_Equipment_Cost"); }
        }
        [PervasiveIdentifier("JMTDEU")]
        public double MTD_Equipment_Units
        {
            get { return _data.MTD_Equipment_Units; }
            set { _data.MTD_Equipment_Units = value; OnPropertyChanged("MTD_Equipment_Units"); }
        }
        [PervasiveIdentifier("JMTDBC")]
        public double MTD_Overhead_Cost
        {
            get { return _data.MTD_Overhead_Cost; }
            set { _data.MTD_Overhead_Cost = value; OnPropertyChanged("MTD_Overhead_Cost"); }
        }
        [PervasiveIdentifier("JMTDOC")]
        public double MTD_Other_Cost
        {
            get { return _data.MTD_Other_Cost; }
            set { _data.MTD_Other_Cost = value; OnPropertyChanged("MTD_Other_Cost"); }
        }
        /// <summary>
        /// Writing several of these as a batch takes one assignment each, and each raises its
        /// notification immediately. A listener reacting to the first may therefore observe the
        /// rest still holding their earlier values.
        /// </summary>
        [PervasiveIdentifier("JLMLC")]
        public double LM_Labor_Cost
        {
            get { return _data.LM_Labor_Cost; }
            set { _data.LM_Labor_Cost = value; OnPropertyChanged("LM_Labor_Cost"); }
        }
        [PervasiveIdentifier("JLMLU")]
        public double LM_Labor_Units
        {
            get { return _data.LM_Labor_Units; }
            set { _data.LM_Labor_Units = value; OnPropertyChanged("LM_Labor_Units"); }
        }
        [PervasiveIdentifier("JLMMC")]
        public double LM_Material_Cost
        {
            get { return _data.LM_Material_Cost; }
            set { _data.LM_Material_Cost = value; OnPropertyChanged("LM_Material_Cost"); }
        }
        [PervasiveIdentifier("JLMSC")]
        public double LM_Subcontract_Cost
        {
            get { return _data.LM_Subcontract_Cost; }
            set { _data.LM_Subcontract_Cost = value; OnPropertyChanged("LM_Subcontract_Cost"); }
        }
        [PervasiveIdentifier("JLMEC")]
        public double LM_Equipment_Cost
        {
            get { return _data.LM_Equipment_Cost; }
            set { _data.LM_Equipment_Cost = value; OnPropertyChanged("LM_Equipment_Cost"); }
        }
        [PervasiveIdentifier("JLMEU")]
        public double LM_Equipment_Units
        {
            get { return _data.LM_Equipment_Units; }
            set { _data.LM_Equipment_Units = value; OnPropertyChanged("LM_Equipment_Units"); }
        }
        [PervasiveIdentifier("JLMBC")]
        public double LM_Overhead_Cost
        {
            get { return _data.LM_Overhead_Cost; }
            set { _data.LM_Overhead_Cost = value; OnPropertyChanged("LM_Overhead_Cost"); }
        }
        [PervasiveIdentifier("JLMOC")]
        public double LM_Other_Cost
        {
            get { return _data.LM_Other_Cost; }
            set { _data.LM_Other_Cost = value; OnPropertyChanged("LM_Other_Cost"); }
        }
        /// <summary>
        /// In the JTD, MTD, LM and NM series, labor and equipment each have a cost and a units
        /// member, while material, subcontract, overhead and other have a cost member only, eight
        /// members per series.
        /// </summary>
        [PervasiveIdentifier("JNMLC")]
        public double NM_Labor_Cost
        {
            get { return _data.NM_Labor_Cost; }
            set { _data.NM_Labor_Cost = value; OnPropertyChanged("NM_Labor_Cost"); }
        }
        [PervasiveIdentifier("JNMLU")]
        public double NM_Labor_Units
        {
            get { return _data.NM_Labor_Units; }
            set { _data.NM_Labor_Units = value; OnPropertyChanged("NM_Labor_Units"); }
        }
        [PervasiveIdentifier("JNMMC")]
        public double NM_Material_Cost
        {
            get { return _data.NM_Material_Cost; }
            set { _data.NM_Material_Cost = value; OnPropertyChanged("NM_Material_Cost"); }
        }
        [PervasiveIdentifier("JNMSC")]
        public double NM_Subcontract_Cost
        {
            get { return _data.NM_Subcontract_Cost; }
            set { _data.NM_Subcontract_Cost = value; OnPropertyChanged("NM_Subcontract_Cost"); }
        }
        [PervasiveIdentifier("JNMEC")]
        public double NM_Equipment_Cost
        {
            get { return _data.NM_Equipment_Cost; }
            set { _data.NM_Equipment_Cost = value; OnPropertyChanged("NM_Equipment_Cost"); }
        }
        [PervasiveIdentifier("JNMEU")]
        public double NM_Equipment_Units
        {
            get { return _data.NM_Equipment_Units; }
            set { _data.NM_Equipment_Units = value; OnPropertyChanged("NM_Equipment_Units"); }
        }
        [PervasiveIdentifier("JNMBC")]
        public double NM_Overhead_Cost
        {
            get { return _data.NM_Overhead_Cost; }
            set { _data.NM_Overhead_Cost = value; OnPropertyChanged("NM_Overhead_Cost"); }
        }
        [PervasiveIdentifier("JNMOC")]
        public double NM_Other_Cost
        {
            get { return _data.NM_Other_Cost; }
            set { _data.NM_Other_Cost = value; OnPropertyChanged("NM_Other_Cost"); }
        }
        /// <summary>
        /// This series has four members, labor and equipment cost and units only. Its field codes
        /// use a JPTD prefix while the property names start with WTD, another case where a code
        /// cannot be derived from the name.
        /// </summary>
        [PervasiveIdentifier("JPTDLC")]
        public double WTD_Labor_Cost
        {
            get { return _data.WTD_Labor_Cost; }
            set { _data.WTD_Labor_Cost = value; OnPropertyChanged("WTD_Labor_Cost"); }
        }
        [PervasiveIdentifier("JPTDLU")]
        public double WTD_Labor_Units
        {
            get { return _data.WTD_Labor_Units; }
            set { _data.WTD_Labor_Units = value; OnPropertyChanged("WTD_Labor_Units"); }
        }
        [PervasiveIdentifier("JPTDEC")]
        public double WTD_Equipment_Cost
        {
            get { return _data.WTD_Equipment_Cost; }
            set { _data.WTD_Equipment_Cost = value; OnPropertyChanged("WTD_Equipment_Cost"); }
        }
        [PervasiveIdentifier("JPTDEU")]
        public double WTD_Equipment_Units
        {
            get { return _data.WTD_Equipment_Units; }
            set { _data.WTD_Equipment_Units = value; OnPropertyChanged("WTD_Equipment_Units"); }
        }
        /// <summary>
        /// Paid figures are stored apart from the JTD cost figures with no link between them. A
        /// paid amount above its cost, such as 900 paid against 800, is stored without complaint.
        /// </summary>
        [PervasiveIdentifier("JJTDLDP")]
        public double JTD_Labor_Dollars_Paid
        {
            get { return _data.JTD_Labor_Dollars_Paid; }
            set { _data.JTD_Labor_Dollars_Paid = value; OnPropertyChanged("JTD_Labor_Dollars_Paid"); }
        }
        [PervasiveIdentifier("JJTDMDP")]
        public double JTD_Material_Dollars_Paid
        {
            get { return _data.JTD_Material_Dollars_Paid; }
            set { _data.JTD_Material_Dollars_Paid = value; OnPropertyChanged("JTD_Material_Dollars_Paid"); }
        }
        /// <summary>
        /// These paid members say Sub where the cost members say Subcontract. Each notification
        /// string matches its own property's spelling exactly, so listeners must use that exact
        /// name.
        /// </summary>
        [PervasiveIdentifier("JJTDSDP")]
        public double JTD_Sub_Dollars_Paid
        {
            get { return _data.JTD_Sub_Dollars_Paid; }
            set { _data.JTD_Sub_Dollars_Paid = value; OnPropertyChanged("JTD_Sub_Dollars_Paid"); }
        }
        [PervasiveIdentifier("JJTDEDP")]
        public double JTD_Equipment_Dollars_Paid
        {
            get { return _data.JTD_Equipment_Dollars_Paid; }
            set { _data.JTD_Equipment_Dollars_Paid = value; OnPropertyChanged("JTD_Equipment_Dollars_Paid"); }
        }
        [PervasiveIdentifier("JJTDBDP")]
        public double JTD_Overhead_Dollars_Paid
        {
            get { return _data.JTD_Overhead_Dollars_Paid; }
            set { _data.JTD_Overhead_Dollars_Paid = value; OnPropertyChanged("JTD_Overhead_Dollars_Paid"); }
        }
        [PervasiveIdentifier("JJTDODP")]
        public double JTD_Other_Dollars_Paid
        {
            get { return _data.JTD_Other_Dollars_Paid; }
            set { _data.JTD_Other_Dollars_Paid = value; OnPropertyChanged("JTD_Other_Dollars_Paid"); }
        }
        /// <summary>
        /// A nullable date: assigning null stores null and still raises the notification, so
        /// consumers must accept a missing report date as a valid state. No cost setter stamps this
        /// date; a caller that keeps it current assigns it itself.
        /// </summary>
        [PervasiveIdentifier("JLRDATE")]
        public System.DateTime? Date_of_Last_Report
        {
            get { return _data.Date_of_Last_Report; }
            set { _data.Date_of_Last_Report = value; OnPropertyChanged("Date_of_Last_Report"); }
        }
        /// <summary>
        /// No range is enforced, so 150 or -5 is stored as given. The code does not fix a scale
        /// either, so 0.5 and 50 are both accepted.
        /// </summary>
        [PervasiveIdentifier("JPCTCP")]
        public double Percent_Complete
        {
            get { return _data.Percent_Complete; }
            set { _data.Percent_Complete = value; OnPropertyChanged("Percent_Complete"); }
        }
        /// <summary>
        /// Three numbered amounts, each a plain pass-through to its own member, so writing one
        /// never changes its siblings.
        /// </summary>
        [PervasiveIdentifier("JJFAM1")]
        public double Msc_Job_Amt_1
        {
            get { return _data.Msc_Job_Amt_1; }
            set { _data.Msc_Job_Amt_1 = value; OnPropertyChanged("Msc_Job_Amt_1"); }
        }
        [PervasiveIdentifier("JJFAM2")]
        public double Msc_Job_Amt_2
        {
            get { return _data.Msc_Job_Amt_2; }
            set { _data.Msc_Job_Amt_2 = value; OnPropertyChanged("Msc_Job_Amt_2"); }
        }
        [PervasiveIdentifier("JJFAM3")]
        public double Msc_Job_Amt_3
        {
            get { return _data.Msc_Job_Amt_3; }
            set { _data.Msc_Job_Amt_3 = value; OnPropertyChanged("Msc_Job_Amt_3"); }
        }
        /// <summary>
        /// These six share one code family numbered 1 to 6, but only the last two names carry a
        /// number. The attributes alone record that numbering.
        /// </summary>
        [PervasiveIdentifier("JPFAM1")]
        public double Stored_Material
        {
            get { return _data.Stored_Material; }
            set { _data.Stored_Material = value; OnPropertyChanged("Stored_Material"); }
        }
        /// <summary>
        /// Not computed from anything. Storing 10000 here and 4000 across the JTD cost members does
        /// not make Cost_To_Comp 6000; each keeps whatever was last assigned to it.
        /// </summary>
        [PervasiveIdentifier("JPFAM2")]
        public double Cost_At_Comp
        {
            get { return _data.Cost_At_Comp; }
            set { _data.Cost_At_Comp = value; OnPropertyChanged("Cost_At_Comp"); }
        }
        /// <summary>
        /// Writable on its own like Cost_At_Comp. A caller that derives one of the pair from the
        /// other must assign both, and that raises two separate notifications.
        /// </summary>
        [PervasiveIdentifier("JPFAM3")]
        public double Cost_To_Comp
        {
            get { return _data.Cost_To_Comp; }
            set { _data.Cost_To_Comp = value; OnPropertyChanged("Cost_To_Comp"); }
        }
        /// <summary>
        /// Kept as a double, so fractional hours such as 12.25 survive. The setter has no
        /// connection to the labor units members.
        /// </summary>
        [PervasiveIdentifier("JPFAM4")]
        public double Lab_Hrs_To_Comp
        {
            get { return _data.Lab_Hrs_To_Comp; }
            set { _data.Lab_Hrs_To_Comp = value; OnPropertyChanged("Lab_Hrs_To_Comp"); }
        }
        /// <summary>
        /// For these two, the number in the name matches the digit in the field code, which the
        /// neighbouring four do not show.
        /// </summary>
        [PervasiveIdentifier("JPFAM5")]
        public double Msc_CC_Amt_5
        {
            get { return _data.Msc_CC_Amt_5; }
            set { _data.Msc_CC_Amt_5 = value; OnPropertyChanged("Msc_CC_Amt_5"); }
        }
        [PervasiveIdentifier("JPFAM6")]
        public double Msc_CC_Amt_6
        {
            get { return _data.Msc_CC_Amt_6; }
            set { _data.Msc_CC_Amt_6 = value; OnPropertyChanged("Msc_CC_Amt_6"); }
        }
        /// <summary>
        /// Four numbered amounts with consecutive codes, each stored in its own member of _data and
        /// announced under its own name.
        /// </summary>
        [PervasiveIdentifier("JCFAM1")]
        public double Msc_Cat_Amt_1
        {
            get { return _data.Msc_Cat_Amt_1; }
            set { _data.Msc_Cat_Amt_1 = value; OnPropertyChanged("Msc_Cat_Amt_1"); }
        }
        [PervasiveIdentifier("JCFAM2")]
        public double Msc_Cat_Amt_2
        {
            get { return _data.Msc_Cat_Amt_2; }
            set { _data.Msc_Cat_Amt_2 = value; OnPropertyChanged("Msc_Cat_Amt_2"); }
        }
        [PervasiveIdentifier("JCFAM3")]
        public double Msc_Cat_Amt_3
        {
            get { return _data.Msc_Cat_Amt_3; }
            set { _data.Msc_Cat_Amt_3 = value; OnPropertyChanged("Msc_Cat_Amt_3"); }
        }
        [PervasiveIdentifier("JCFAM4")]
        public double Msc_Cat_Amt_4
        {
            get { return _data.Msc_Cat_Amt_4; }
            set { _data.Msc_Cat_Amt_4 = value; OnPropertyChanged("Msc_Cat_Amt_4"); }
        }
        /// <summary>
        /// Six totals and one update date. Setting a total does not touch Last_Custom_Total_Update,
        /// so a full refresh that should also move the date takes seven assignments and raises
        /// seven notifications.
        /// </summary>
        [PervasiveIdentifier("JFRMT1")]
        public double Custom_Total_1_Total
        {
            get { return _data.Custom_Total_1_Total; }
            set { _data.Custom_Total_1_Total = value; OnPropertyChanged("Custom_Total_1_Total"); }
        }
        [PervasiveIdentifier("JFRMT2")]
        public double Custom_Total_2_Total
        {
            get { return _data.Custom_Total_2_Total; }
            set { _data.Custom_Total_2_Total = value; OnPropertyChanged("Custom_Total_2_Total"); }
        }
        [PervasiveIdentifier("JFRMT3")]
        public double Custom_Total_3_Total
        {
            get { return _data.Custom_Total_3_Total; }
            set { _data.Custom_Total_3_Total = value; OnPropertyChanged("Custom_Total_3_Total"); }
        }
        [PervasiveIdentifier("JFRMT4")]
        public double Custom_Total_4_Total
        {
            get { return _data.Custom_Total_4_Total; }
            set { _data.Custom_Total_4_Total = value; OnPropertyChanged("Custom_Total_4_Total"); }
        }
        [PervasiveIdentifier("JFRMT5")]
        public double Custom_Total_5_Total
        {
            get { return _data.Custom_Total_5_Total; }
            set { _data.Custom_Total_5_Total = value; OnPropertyChanged("Custom_Total_5_Total"); }
        }
        [PervasiveIdentifier("JFRMT6")]
        public double Custom_Total_6_Total
        {
            get { return _data.Custom_Total_6_Total; }
            set { _data.Custom_Total_6_Total = value; OnPropertyChanged("Custom_Total_6_Total"); }
        }
        /// <summary>
        /// Null is stored and announced like any date. Nothing here compares this date with
        /// Date_of_Last_Report or keeps the two in step.
        /// </summary>
        [PervasiveIdentifier("JFRMDTE")]
        public System.DateTime? Last_Custom_Total_Update
        {
            get { return _data.Last_Custom_Total_Update; }
            set { _data.Last_Custom_Total_Update = value; OnPropertyChanged("Last_Custom_Total_Update"); }
        }
        /// <summary>
        /// The revised amount is not derived. With Extras_Orig_Contract_Amount at 1000 and
        /// Extras_JTD_Aprvd_Cntrc_Chgs at 200, Extras_Revised_Contract_Amt keeps whatever was last
        /// assigned instead of becoming 1200. Changing either input announces only that input's
        /// name.
        /// </summary>
        [PervasiveIdentifier("JXOCNT")]
        public double Extras_Orig_Contract_Amount
        {
            get { return _data.Extras_Orig_Contract_Amount; }
            set { _data.Extras_Orig_Contract_Amount = value; OnPropertyChanged("Extras_Orig_Contract_Amount"); }
        }
        /// <summary>
        /// Each of the next three change amounts is stored on its own, and none feeds the approved
        /// or revised figures. A listener showing their total must subscribe to all three names.
        /// </summary>
        [PervasiveIdentifier("JXPCNTC")]
        public double Extras_Potential_CO_Contract_Changes
        {
            get { return _data.Extras_Potential_CO_Contract_Changes; }
            set { _data.Extras_Potential_CO_Contract_Changes = value; OnPropertyChanged("Extras_Potential_CO_Contract_Changes"); }
        }
        [PervasiveIdentifier("JXPCNT2")]
        public double Extras_CO_Request_Contract_Changes
        {
            get { return _data.Extras_CO_Request_Contract_Changes; }
            set { _data.Extras_CO_Request_Contract_Changes = value; OnPropertyChanged("Extras_CO_Request_Contract_Changes"); }
        }
        [PervasiveIdentifier("JXPCNT3")]
        public double Extras_Verbal_Okay_Contract_Changes
        {
            get { return _data.Extras_Verbal_Okay_Contract_Changes; }
            set { _data.Extras_Verbal_Okay_Contract_Changes = value; OnPropertyChanged("Extras_Verbal_Okay_Contract_Changes"); }
        }
        [PervasiveIdentifier("JXACNTC")]
        public double Extras_JTD_Aprvd_Cntrc_Chgs
        {
            get { return _data.Extras_JTD_Aprvd_Cntrc_Chgs; }
            set { _data.Extras_JTD_Aprvd_Cntrc_Chgs = value; OnPropertyChanged("Extras_JTD_Aprvd_Cntrc_Chgs"); }
        }
        /// <summary>
        /// Writable like the rest. A caller that recomputes this after changing an input has to
        /// assign it here, which raises its own notification after the input's.
        /// </summary>
        [PervasiveIdentifier("JXRVCNT")]
        public double Extras_Revised_Contract_Amt
        {
            get { return _data.Extras_Revised_Contract_Amt; }
            set { _data.Extras_Revised_Contract_Amt = value; OnPropertyChanged("Extras_Revised_Contract_Amt"); }
        }
        /// <summary>
        /// The approved-change series runs JTD, YTD, QTD, MTD, LM and NM as six separate members.
        /// Adding 50 to the MTD figure does not add 50 to the QTD, YTD or JTD figures, so a change
        /// meant to reach several must write each one.
        /// </summary>
        [PervasiveIdentifier("JXYTDAC")]
        public double Extras_YTD_Aprvd_Cntrc_Chgs
        {
            get { return _data.Extras_YTD_Aprvd_Cntrc_Chgs; }
            set { _data.Extras_YTD_Aprvd_Cntrc_Chgs = value; OnPropertyChanged("Extras_YTD_Aprvd_Cntrc_Chgs"); }
        }
        [PervasiveIdentifier("JXQTDAC")]
        public double Extras_QTD_Aprvd_Cntrc_Chgs
        {
            get { return _data.Extras_QTD_Aprvd_Cntrc_Chgs; }
            set { _data.Extras_QTD_Aprvd_Cntrc_Chgs = value; OnPropertyChanged("Extras_QTD_Aprvd_Cntrc_Chgs"); }
        }
        [PervasiveIdentifier("JXMTDAC")]
        public double Extras_MTD_Aprvd_Cntrc_Chgs
        {
            get { return _data.Extras_MTD_Aprvd_Cntrc_Chgs; }
            set { _data.Extras_MTD_Aprvd_Cntrc_Chgs = value; OnPropertyChanged("Extras_MTD_Aprvd_Cntrc_Chgs"); }
        }
        [PervasiveIdentifier("JXLMAC")]
        public double Extras_LM_Aprvd_Cntrc_Chgs
        {
            get { return _data.Extras_LM_Aprvd_Cntrc_Chgs; }
            set { _data.Extras_LM_Aprvd_Cntrc_Chgs = value; OnPropertyChanged("Extras_LM_Aprvd_Cntrc_Chgs"); }
        }
        [PervasiveIdentifier("JXNMAC")]
        public double Extras_NM_Aprvd_Cntrc_Chgs
        {
            get { return _data.Extras_NM_Aprvd_Cntrc_Chgs; }
            set { _data.Extras_NM_Aprvd_Cntrc_Chgs = value; OnPropertyChanged("Extras_NM_Aprvd_Cntrc_Chgs"); }
        }
        /// <summary>
        /// Work billed follows the same six-series layout. No value is checked against the contract
        /// amounts, so 1500 billed against a revised contract of 1200 is stored as given.
        /// </summary>
        [PervasiveIdentifier("JXJTDWB")]
        public double Extras_JTD_Work_Billed
        {
            get { return _data.Extras_JTD_Work_Billed; }
            set { _data.Extras_JTD_Work_Billed = value; OnPropertyChanged("Extras_JTD_Work_Billed"); }
        }
        [PervasiveIdentifier("JXYTDWB")]
        public double Extras_YTD_Work_Billed
        {
            get { return _data.Extras_YTD_Work_Billed; }
            set { _data.Extras_YTD_Work_Billed = value; OnPropertyChanged("Extras_YTD_Work_Billed"); }
        }
        [PervasiveIdentifier("JXQTDWB")]
        public double Extras_QTD_Work_Billed
        {
            get { return _data.Extras_QTD_Work_Billed; }
            set { _data.Extras_QTD_Work_Billed = value; OnPropertyChanged("Extras_QTD_Work_Billed"); }
        }
        [PervasiveIdentifier("JXMTDWB")]
        public double Extras_MTD_Work_Billed
        {
            get { return _data.Extras_MTD_Work_Billed; }
            set { _data.Extras_MTD_Work_Billed = value; OnPropertyChanged("Extras_MTD_Work_Billed"); }
        }
        [PervasiveIdentifier("JXLMWB")]
        public double Extras_LM_Work_Billed
        {
            get { return _data.Extras_LM_Work_Billed; }
            set { _data.Extras_LM_Work_Billed = value; OnPropertyChanged("Extras_LM_Work_Billed"); }
        }
        [PervasiveIdentifier("JXNMWB")]
        public double Extras_NM_Work_Billed
        {
            get { return _data.Extras_NM_Work_Billed; }
            set { _data.Extras_NM_Work_Billed = value; OnPropertyChanged("Extras_NM_Work_Billed"); }
        }
        /// <summary>
        /// Retainage held uses the same six series. No setter compares it with work billed, so
        /// retainage above billing, or a negative retainage, is kept unchanged.
        /// </summary>
        [PervasiveIdentifier("JXJTDRH")]
        public double Extras_JTD_Retainage_Held
        {
            get { return _data.Extras_JTD_Retainage_Held; }
            set { _data.Extras_JTD_Retainage_Held = value; OnPropertyChanged("Extras_JTD_Retainage_Held"); }
        }
        [PervasiveIdentifier("JXYTDRH")]
        public double Extras_YTD_Retainage_Held
        {
            get { return _data.Extras_YTD_Retainage_Held; }
            set { _data.Extras_YTD_Retainage_Held = value; OnPropertyChanged("Extras_YTD_Retainage_Held"); }
        }
        [PervasiveIdentifier("JXQTDRH")]
        public double Extras_QTD_Retainage_Held
        {
            get { return _data.Extras_QTD_Retainage_Held; }
            set { _data.Extras_QTD_Retainage_Held = value; OnPropertyChanged("Extras_QTD_Retainage_Held"); }
        }
        [PervasiveIdentifier("JXMTDRH")]
        public double Extras_MTD_Retainage_Held
        {
            get { return _data.Extras_MTD_Retainage_Held; }
            set { _data.Extras_MTD_Retainage_Held = value; OnPropertyChanged("Extras_MTD_Retainage_Held"); }
        }
        [PervasiveIdentifier("JXLMRH")]
        public double Extras_LM_Retainage_Held
        {
            get { return _data.Extras_LM_Retainage_Held; }
            set { _data.Extras_LM_Retainage_Held = value; OnPropertyChanged("Extras_LM_Retainage_Held"); }
        }
        [PervasiveIdentifier("JXNMRH")]
        public double Extras_NM_Retainage_Held
        {
            get { return _data.Extras_NM_Retainage_Held; }
            set { _data.Extras_NM_Retainage_Held = value; OnPropertyChanged("Extras_NM_Retainage_Held"); }
        }
        /// <summary>
        /// Payments follow the same layout and are independent of billing and retainage. Nothing
        /// here computes one figure from another, so a listener showing a difference such as billed
        /// minus paid must react to both names.
        /// </summary>
        [PervasiveIdentifier("JXJTDPY")]
        public double Extras_JTD_Payments
        {
            get { return _data.Extras_JTD_Payments; }
            set { _data.Extras_JTD_Payments = value; OnPropertyChanged("Extras_JTD_Payments"); }
        }
        [PervasiveIdentifier("JXYTDPY")]
        public double Extras_YTD_Payments
        {
            get { return _data.Extras_YTD_Payments; }
            set { _data.Extras_YTD_Payments = value; OnPropertyChanged("Extras_YTD_Payments"); }
        }
        [PervasiveIdentifier("JXQTDPY")]
        public double Extras_QTD_Payments
        {
            get { return _data.Extras_QTD_Payments; }
            set { _data.Extras_QTD_Payments = value; OnPropertyChanged("Extras_QTD_Payments"); }
        }
        [PervasiveIdentifier("JXMTDPY")]
        public double Extras_MTD_Payments
        {
            get { return _data.Extras_MTD_Payments; }
            set { _data.Extras_MTD_Payments = value; OnPropertyChanged("Extras_MTD_Payments"); }
        }
        [PervasiveIdentifier("JXLMPY")]
        public double Extras_LM_Payments
        {
            get { return _data.Extras_LM_Payments; }
            set { _data.Extras_LM_Payments = value; OnPropertyChanged("Extras_LM_Payments"); }
        }
        [PervasiveIdentifier("JXNMPY")]
        public double Extras_NM_Payments
        {
            get { return _data.Extras_NM_Payments; }
            set { _data.Extras_NM_Payments = value; OnPropertyChanged("Extras_NM_Payments"); }
        }
        /// <summary>
        /// Adjustments may be negative like any double here, and the setter passes the sign through
        /// untouched, so assigning -250 stores -250.
        /// </summary>
        [PervasiveIdentifier("JXJTDAD")]
        public double Extras_JTD_Adjustment
        {
            get { return _data.Extras_JTD_Adjustment; }
            set { _data.Extras_JTD_Adjustment = value; OnPropertyChanged("Extras_JTD_Adjustment"); }
        }
        [PervasiveIdentifier("JXYTDAD")]
        public double Extras_YTD_Adjustment
        {
            get { return _data.Extras_YTD_Adjustment; }
            set { _data.Extras_YTD_Adjustment = value; OnPropertyChanged("Extras_YTD_Adjustment"); }
        }
        /// <summary>
        /// As with every property in this partial, the value lands in _data before the
        /// notification. A handler that re-reads Extras_QTD_Adjustment or saves the record during
        /// the event therefore works with the assigned value.
        /// </summary>
        [PervasiveIdentifier("JXQTDAD")]
        public double Extras_QTD_Adjustment
        {
            get { return _data.Extras_QTD_Adjustment; }
            set { _data.Extras_QTD_Adjustment = value; OnPropertyChanged("Extras_QTD_Adjustment"); }
        }
    }
}
