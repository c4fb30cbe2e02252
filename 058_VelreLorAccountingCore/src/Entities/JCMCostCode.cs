/*
 * Holds one cost-code record in memory as an entity that raises change notifications. Each public
 * property reads and writes one field of the private JCMCostCodeData struct kept in _data, and
 * each setter calls OnPropertyChanged with its own name right after the write. PrimaryKey is not
 * stored separately: it is built on each read from Job, Extra and CostCode, and assigning it goes
 * through those three setters. Each property also carries a PervasiveIdentifier attribute whose
 * string need not resemble the property name. The static PropertyDescriptionMappingDictionary maps
 * property names to display labels, and GetHumanReadableDescription looks names up in it. Nothing
 * here validates, rounds or recomputes any value; totals and period amounts are stored exactly as
 * assigned.
 */
namespace VelreLor.AccountingCore.Entities
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Derives from EntityBase keyed by JCMCostCodeKey, so the inherited OnPropertyChanged is what
    /// every setter calls. PrimaryKey and DateTimeStamp are overrides of inherited members.
    /// </summary>
    public class JCMCostCode : EntityBase<JCMCostCodeKey>
    {
        /// <summary>
        /// Backing store for every property. It is a mutable struct held in a field, so statements
        /// such as this._data.Job = value change this instance's data in place. If _data were
        /// turned into a property, those assignments would act on a returned copy and C# would
        /// reject them. The empty constructor leaves it at its default: null strings and nullable
        /// dates, false flags, zero numbers, and DateTime.MinValue for DateTimeStamp.
        /// </summary>
        private JCMCostCodeData _data;

        /// <summary>
        /// Composite key made of Job, Extra and CostCode. It reads the same _data fields those
        /// properties use, so the key and the three properties cannot disagree.
        /// </summary>
        public override JCMCostCodeKey PrimaryKey
        {
            get
            {
                // Builds a new key on every read, so changing a returned key's members leaves this
                // entity untouched; to change the entity, assign a key back through the setter. On
                // a new instance all three parts of the key are null.
                return new JCMCostCodeKey
                {
                    Job = this.Job,
                    Extra = this.Extra,
                    CostCode = this.CostCode
                };
            }

            // Copies the three parts through the public setters rather than straight into _data.
            // Listeners therefore get Job, Extra and CostCode notifications before the PrimaryKey
            // one: four events per assignment, raised even when the values are unchanged.
            set
            {
                // When the Job event fires, Extra and CostCode still hold their old values, so a
                // handler that reads PrimaryKey at that moment sees a mixed key made of the new
                // Job and the old other two parts.
                this.Job = value.Job;
                this.Extra = value.Extra;
                this.CostCode = value.CostCode;
                // Raised last, after all three parts are written, so a handler for this name reads
                // the complete new key.
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Returns the display label stored for a property name in
        /// PropertyDescriptionMappingDictionary. Matching uses the dictionary's default string
        /// comparer, which is case-sensitive: "CostCode" gives "Cost Code", but "costcode" gives
        /// null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Rejecting null here reports the caller's parameter name. Dictionary.TryGetValue
            // would also throw ArgumentNullException for a null key, but it would name its own
            // parameter instead.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            // Needs no initial value, because TryGetValue always assigns the out argument and sets
            // it to null when the key is absent.
            string propertyDescription;
            // The bool result is not checked, so a hit and a miss both fall through to the return
            // and a miss yields null. For example, "OperatorStamp", "DateTimeStamp" and
            // "PrimaryKey" have no entry in the table, so each returns null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);
            // Callers must handle null for any name the table lacks, including an empty string.
            return propertyDescription;
        }

        /// <summary>
        /// First key part. Setting it alone raises only "Job", not "PrimaryKey", so a listener that
        /// tracks the key must also watch the three part names.
        /// </summary>
        [PervasiveIdentifier("PJOB")]
        public string Job
        {
            get { return this._data.Job; }
            set 
            { 
                this._data.Job = value;
                // Raised after the write, so a handler that reads Job already sees the new value.
                // It fires even when the value is unchanged. The literal must equal the property
                // name; if the property is renamed and the literal is not, listeners receive a
                // name they cannot match.
                this.OnPropertyChanged("Job");
            }
        }

        /// <summary>
        /// Second key part, null on a new instance. As with Job, its setter does not raise a
        /// PrimaryKey notification, although PrimaryKey's value changes.
        /// </summary>
        [PervasiveIdentifier("PEXTRA")]
        public string Extra
        {
            get { return this._data.Extra; }
            set 
            { 
                this._data.Extra = value;
                this.OnPropertyChanged("Extra");
            }
        }

        /// <summary>
        /// Third key part. Its identifier "PHASE" shares no text with the property name, so a
        /// search for one will not find the other.
        /// </summary>
        [PervasiveIdentifier("PHASE")]
        public string CostCode
        {
            get { return this._data.CostCode; }
            set 
            { 
                this._data.CostCode = value;
                this.OnPropertyChanged("CostCode");
            }
        }

        /// <summary>
        /// Free text with no length or content check here.
        /// GetHumanReadableDescription("Description") returns the same word.
        /// </summary>
        [PervasiveIdentifier("PDESC")]
        public string Description
        {
            get { return this._data.Description; }
            set 
            { 
                this._data.Description = value;
                this.OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// A new instance reads false here. The table labels it "Group Cost Code".
        /// </summary>
        [PervasiveIdentifier("PGPHASE")]
        public bool GroupCostCode
        {
            get { return this._data.GroupCostCode; }
            set 
            { 
                this._data.GroupCostCode = value;
                this.OnPropertyChanged("GroupCostCode");
            }
        }

        /// <summary>
        /// A short whose values nothing here interprets: any short, negatives included, is stored,
        /// and a new instance reads 0.
        /// </summary>
        [PervasiveIdentifier("PSTATUS")]
        public short Status
        {
            get { return this._data.Status; }
            set 
            { 
                this._data.Status = value;
                this.OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Nullable, so null means no date and is the starting value. No check compares it with
        /// EstimatedCompDate, so a completion date earlier than the start date is stored as given.
        /// </summary>
        [PervasiveIdentifier("PESTSD")]
        public DateTime? EstimatedStartDate
        {
            get { return this._data.EstimatedStartDate; }
            set 
            { 
                this._data.EstimatedStartDate = value;
                this.OnPropertyChanged("EstimatedStartDate");
            }
        }

        /// <summary>
        /// The table keeps the abbreviation and labels it "Estimated Comp Date".
        /// </summary>
        [PervasiveIdentifier("PESTCD")]
        public DateTime? EstimatedCompDate
        {
            get { return this._data.EstimatedCompDate; }
            set 
            { 
                this._data.EstimatedCompDate = value;
                this.OnPropertyChanged("EstimatedCompDate");
            }
        }

        /// <summary>
        /// Kept apart from EstimatedStartDate; setting either one never changes the other.
        /// </summary>
        [PervasiveIdentifier("PREVSD")]
        public DateTime? RevisedStartDate
        {
            get { return this._data.RevisedStartDate; }
            set 
            { 
                this._data.RevisedStartDate = value;
                this.OnPropertyChanged("RevisedStartDate");
            }
        }

        /// <summary>
        /// Stored independently of EstimatedCompDate and of ActualCompleteDate; the table labels it
        /// "Revised Comp Date".
        /// </summary>
        [PervasiveIdentifier("PREVCD")]
        public DateTime? RevisedCompDate
        {
            get { return this._data.RevisedCompDate; }
            set 
            { 
                this._data.RevisedCompDate = value;
                this.OnPropertyChanged("RevisedCompDate");
            }
        }

        /// <summary>
        /// Null until assigned. DateTime.MinValue assigned here is kept as a real value and is
        /// distinct from null.
        /// </summary>
        [PervasiveIdentifier("PACTSD")]
        public DateTime? ActualStartDate
        {
            get { return this._data.ActualStartDate; }
            set 
            { 
                this._data.ActualStartDate = value;
                this.OnPropertyChanged("ActualStartDate");
            }
        }

        /// <summary>
        /// Unlike the other "CompDate" names this one ends in "CompleteDate", and the notification
        /// string and table key use that exact spelling.
        /// </summary>
        [PervasiveIdentifier("PACTCD")]
        public DateTime? ActualCompleteDate
        {
            get { return this._data.ActualCompleteDate; }
            set 
            { 
                this._data.ActualCompleteDate = value;
                this.OnPropertyChanged("ActualCompleteDate");
            }
        }

        /// <summary>
        /// Stored only: assigning any of the cost amounts below does not touch this date, so
        /// callers set it themselves.
        /// </summary>
        [PervasiveIdentifier("PLCUPD")]
        public DateTime? LastCostUpdate
        {
            get { return this._data.LastCostUpdate; }
            set 
            { 
                this._data.LastCostUpdate = value;
                this.OnPropertyChanged("LastCostUpdate");
            }
        }

        /// <summary>
        /// The table label "Use Empl Work State/Local" adds a slash that the property name cannot
        /// contain.
        /// </summary>
        [PervasiveIdentifier("PUEWSL")]
        public bool UseEmplWorkStateLocal
        {
            get { return this._data.UseEmplWorkStateLocal; }
            set 
            { 
                this._data.UseEmplWorkStateLocal = value;
                this.OnPropertyChanged("UseEmplWorkStateLocal");
            }
        }

        /// <summary>
        /// A short tagged "PCTYPE", an identifier that does not repeat the property name. No value
        /// of it is interpreted here.
        /// </summary>
        [PervasiveIdentifier("PCTYPE")]
        public short AccumulateAs
        {
            get { return this._data.AccumulateAs; }
            set 
            { 
                this._data.AccumulateAs = value;
                this.OnPropertyChanged("AccumulateAs");
            }
        }

        /// <summary>
        /// A string that is null on a new instance; nothing links it to ProductionUnitDesc further
        /// down.
        /// </summary>
        [PervasiveIdentifier("PUDESC")]
        public string CostUnitDescription
        {
            get { return this._data.CostUnitDescription; }
            set 
            { 
                this._data.CostUnitDescription = value;
                this.OnPropertyChanged("CostUnitDescription");
            }
        }

        /// <summary>
        /// Held as a string, so leading zeros or spaces are kept exactly as assigned and no numeric
        /// check is made.
        /// </summary>
        [PervasiveIdentifier("PCSTACC")]
        public string CostAccount
        {
            get { return this._data.CostAccount; }
            set 
            { 
                this._data.CostAccount = value;
                this.OnPropertyChanged("CostAccount");
            }
        }

        /// <summary>
        /// A plain string; setting it performs no lookup, so any text is accepted.
        /// </summary>
        [PervasiveIdentifier("POVRHT")]
        public string OverheadTable
        {
            get { return this._data.OverheadTable; }
            set 
            { 
                this._data.OverheadTable = value;
                this.OnPropertyChanged("OverheadTable");
            }
        }

        /// <summary>
        /// Null until assigned; no length check is applied.
        /// </summary>
        [PervasiveIdentifier("PBIMEMO")]
        public string BillingItemMemo
        {
            get { return this._data.BillingItemMemo; }
            set 
            { 
                this._data.BillingItemMemo = value;
                this.OnPropertyChanged("BillingItemMemo");
            }
        }

        /// <summary>
        /// A new instance reads false here.
        /// </summary>
        [PervasiveIdentifier("PBTOUT")]
        public bool BoughtOut
        {
            get { return this._data.BoughtOut; }
            set 
            { 
                this._data.BoughtOut = value;
                this.OnPropertyChanged("BoughtOut");
            }
        }

        /// <summary>
        /// First of the scheduled-value amounts. They are doubles that the entity neither adds up
        /// nor checks, and RevisedScheduledValue further down is a separate stored field, not a sum
        /// of this and the change amounts.
        /// </summary>
        [PervasiveIdentifier("POSV")]
        public double OrigScheduledValue
        {
            get { return this._data.OrigScheduledValue; }
            set 
            { 
                this._data.OrigScheduledValue = value;
                this.OnPropertyChanged("OrigScheduledValue");
            }
        }

        /// <summary>
        /// Its identifier starts the series PPSVC, PPSVC2, PPSVC3, which continues on the next two
        /// properties and differs only by the trailing digit.
        /// </summary>
        [PervasiveIdentifier("PPSVC")]
        public double PotentialSchdldValChgs
        {
            get { return this._data.PotentialSchdldValChgs; }
            set 
            { 
                this._data.PotentialSchdldValChgs = value;
                this.OnPropertyChanged("PotentialSchdldValChgs");
            }
        }

        /// <summary>
        /// Carries the middle identifier of that series, PPSVC2, although the property name has no
        /// number.
        /// </summary>
        [PervasiveIdentifier("PPSVC2")]
        public double SubmittedSchdldValChgs
        {
            get { return this._data.SubmittedSchdldValChgs; }
            set 
            { 
                this._data.SubmittedSchdldValChgs = value;
                this.OnPropertyChanged("SubmittedSchdldValChgs");
            }
        }

        /// <summary>
        /// The table keeps the abbreviated form and labels it "Verbl Oky Schdld Val Chgs".
        /// </summary>
        [PervasiveIdentifier("PPSVC3")]
        public double VerblOkySchdldValChgs
        {
            get { return this._data.VerblOkySchdldValChgs; }
            set 
            { 
                this._data.VerblOkySchdldValChgs = value;
                this.OnPropertyChanged("VerblOkySchdldValChgs");
            }
        }

        /// <summary>
        /// Tagged PASVC, while the period amounts that follow use identifiers such as PYTDASV.
        /// Nothing here keeps this value equal to any sum of the period fields.
        /// </summary>
        [PervasiveIdentifier("PASVC")]
        public double JTDAprvdSchdValueChgs
        {
            get { return this._data.JTDAprvdSchdValueChgs; }
            set 
            { 
                this._data.JTDAprvdSchdValueChgs = value;
                this.OnPropertyChanged("JTDAprvdSchdValueChgs");
            }
        }

        /// <summary>
        /// Stored, not computed. For example, with OrigScheduledValue 1000 and
        /// JTDAprvdSchdValueChgs 200, this still reads whatever was last assigned (0 on a new
        /// instance), not 1200.
        /// </summary>
        [PervasiveIdentifier("PRSVC")]
        public double RevisedScheduledValue
        {
            get { return this._data.RevisedScheduledValue; }
            set 
            { 
                this._data.RevisedScheduledValue = value;
                this.OnPropertyChanged("RevisedScheduledValue");
            }
        }

        /// <summary>
        /// Starts a period series (YTD, QTD, MTD, LM, NM) that repeats for work billed, retainage,
        /// cost, units and dollars paid. Each period is its own field, so moving amounts between
        /// periods is left to the caller.
        /// </summary>
        [PervasiveIdentifier("PYTDASV")]
        public double YTDAprvdSchdValueChgs
        {
            get { return this._data.YTDAprvdSchdValueChgs; }
            set 
            { 
                this._data.YTDAprvdSchdValueChgs = value;
                this.OnPropertyChanged("YTDAprvdSchdValueChgs");
            }
        }

        /// <summary>
        /// Independent of YTDAprvdSchdValueChgs; changing one does not adjust the other.
        /// </summary>
        [PervasiveIdentifier("PQTDASV")]
        public double QTDAprvdSchdValueChgs
        {
            get { return this._data.QTDAprvdSchdValueChgs; }
            set 
            { 
                this._data.QTDAprvdSchdValueChgs = value;
                this.OnPropertyChanged("QTDAprvdSchdValueChgs");
            }
        }

        /// <summary>
        /// The table labels it "MTD Aprvd Schd Value Chgs" and keeps the abbreviations.
        /// </summary>
        [PervasiveIdentifier("PMTDASV")]
        public double MTDAprvdSchdValueChgs
        {
            get { return this._data.MTDAprvdSchdValueChgs; }
            set 
            { 
                this._data.MTDAprvdSchdValueChgs = value;
                this.OnPropertyChanged("MTDAprvdSchdValueChgs");
            }
        }

        /// <summary>
        /// The LM member of the series; setting it raises only "LMAprvdSchdValueChgs".
        /// </summary>
        [PervasiveIdentifier("PLMASV")]
        public double LMAprvdSchdValueChgs
        {
            get { return this._data.LMAprvdSchdValueChgs; }
            set 
            { 
                this._data.LMAprvdSchdValueChgs = value;
                this.OnPropertyChanged("LMAprvdSchdValueChgs");
            }
        }

        /// <summary>
        /// Last period field of the approved scheduled-value changes; this series has no WTD or LW
        /// members.
        /// </summary>
        [PervasiveIdentifier("PNMASV")]
        public double NMAprvdSchdValueChgs
        {
            get { return this._data.NMAprvdSchdValueChgs; }
            set 
            { 
                this._data.NMAprvdSchdValueChgs = value;
                this.OnPropertyChanged("NMAprvdSchdValueChgs");
            }
        }

        /// <summary>
        /// Contract and Item are separate strings; setting Contract neither checks nor clears Item.
        /// </summary>
        [PervasiveIdentifier("PCNT")]
        public string Contract
        {
            get { return this._data.Contract; }
            set 
            { 
                this._data.Contract = value;
                this.OnPropertyChanged("Contract");
            }
        }

        /// <summary>
        /// Null on a new instance and stored as given; its table label is the plain word "Item".
        /// </summary>
        [PervasiveIdentifier("PCNI")]
        public string Item
        {
            get { return this._data.Item; }
            set 
            { 
                this._data.Item = value;
                this.OnPropertyChanged("Item");
            }
        }

        /// <summary>
        /// The lower-case "to" in the name is carried into the notification string and table key,
        /// so both must read exactly "SendCosttoBillings".
        /// </summary>
        [PervasiveIdentifier("PSNDBL")]
        public bool SendCosttoBillings
        {
            get { return this._data.SendCosttoBillings; }
            set 
            { 
                this._data.SendCosttoBillings = value;
                this.OnPropertyChanged("SendCosttoBillings");
            }
        }

        /// <summary>
        /// A string, unlike the short Status above; the setter stores any text, including null.
        /// </summary>
        [PervasiveIdentifier("PTAXEX")]
        public string ExemptStatus
        {
            get { return this._data.ExemptStatus; }
            set 
            { 
                this._data.ExemptStatus = value;
                this.OnPropertyChanged("ExemptStatus");
            }
        }

        /// <summary>
        /// Starts the work-billed series. Unlike the cost series further down, it has six periods
        /// and no WTD or LW members.
        /// </summary>
        [PervasiveIdentifier("PJTDWB")]
        public double JTDWorkBilled
        {
            get { return this._data.JTDWorkBilled; }
            set 
            { 
                this._data.JTDWorkBilled = value;
                this.OnPropertyChanged("JTDWorkBilled");
            }
        }

        /// <summary>
        /// Independent of JTDWorkBilled; nothing here adds period amounts into the JTD total.
        /// </summary>
        [PervasiveIdentifier("PYTDWB")]
        public double YTDWorkBilled
        {
            get { return this._data.YTDWorkBilled; }
            set 
            { 
                this._data.YTDWorkBilled = value;
                this.OnPropertyChanged("YTDWorkBilled");
            }
        }

        /// <summary>
        /// The QTD member; its identifier PQTDWB follows the same stem as its neighbours.
        /// </summary>
        [PervasiveIdentifier("PQTDWB")]
        public double QTDWorkBilled
        {
            get { return this._data.QTDWorkBilled; }
            set 
            { 
                this._data.QTDWorkBilled = value;
                this.OnPropertyChanged("QTDWorkBilled");
            }
        }

        /// <summary>
        /// Stored as given; setting it raises only "MTDWorkBilled".
        /// </summary>
        [PervasiveIdentifier("PMTDWB")]
        public double MTDWorkBilled
        {
            get { return this._data.MTDWorkBilled; }
            set 
            { 
                this._data.MTDWorkBilled = value;
                this.OnPropertyChanged("MTDWorkBilled");
            }
        }

        /// <summary>
        /// The LM member of the work-billed series; it starts at 0.
        /// </summary>
        [PervasiveIdentifier("PLMWB")]
        public double LMWorkBilled
        {
            get { return this._data.LMWorkBilled; }
            set 
            { 
                this._data.LMWorkBilled = value;
                this.OnPropertyChanged("LMWorkBilled");
            }
        }

        /// <summary>
        /// Last work-billed period field.
        /// </summary>
        [PervasiveIdentifier("PNMWB")]
        public double NMWorkBilled
        {
            get { return this._data.NMWorkBilled; }
            set 
            { 
                this._data.NMWorkBilled = value;
                this.OnPropertyChanged("NMWorkBilled");
            }
        }

        /// <summary>
        /// The retainage series matches the work-billed series: six periods and no WTD or LW
        /// members. No link to the billed amounts is kept, so retainage is not derived from them.
        /// </summary>
        [PervasiveIdentifier("PJTDRH")]
        public double JTDRetainageHeld
        {
            get { return this._data.JTDRetainageHeld; }
            set 
            { 
                this._data.JTDRetainageHeld = value;
                this.OnPropertyChanged("JTDRetainageHeld");
            }
        }

        /// <summary>
        /// Independent of JTDRetainageHeld and of YTDWorkBilled.
        /// </summary>
        [PervasiveIdentifier("PYTDRH")]
        public double YTDRetainageHeld
        {
            get { return this._data.YTDRetainageHeld; }
            set 
            { 
                this._data.YTDRetainageHeld = value;
                this.OnPropertyChanged("YTDRetainageHeld");
            }
        }

        /// <summary>
        /// The QTD member; its table label is "QTD Retainage Held".
        /// </summary>
        [PervasiveIdentifier("PQTDRH")]
        public double QTDRetainageHeld
        {
            get { return this._data.QTDRetainageHeld; }
            set 
            { 
                this._data.QTDRetainageHeld = value;
                this.OnPropertyChanged("QTDRetainageHeld");
            }
        }

        /// <summary>
        /// Stored as given and 0 on a new instance.
        /// </summary>
        [PervasiveIdentifier("PMTDRH")]
        public double MTDRetainageHeld
        {
            get { return this._data.MTDRetainageHeld; }
            set 
            { 
                this._data.MTDRetainageHeld = value;
                this.OnPropertyChanged("MTDRetainageHeld");
            }
        }

        /// <summary>
        /// Setting it raises only "LMRetainageHeld".
        /// </summary>
        [PervasiveIdentifier("PLMRH")]
        public double LMRetainageHeld
        {
            get { return this._data.LMRetainageHeld; }
            set 
            { 
                this._data.LMRetainageHeld = value;
                this.OnPropertyChanged("LMRetainageHeld");
            }
        }

        /// <summary>
        /// Last retainage period field.
        /// </summary>
        [PervasiveIdentifier("PNMRH")]
        public double NMRetainageHeld
        {
            get { return this._data.NMRetainageHeld; }
            set 
            { 
                this._data.NMRetainageHeld = value;
                this.OnPropertyChanged("NMRetainageHeld");
            }
        }

        /// <summary>
        /// Starts the estimate amounts. TotalEstimate is a separate stored field, so
        /// OriginalEstimate 500 plus JTDAprvdEstimateChgs 50 does not make TotalEstimate 550 unless
        /// a caller assigns 550.
        /// </summary>
        [PervasiveIdentifier("POEST")]
        public double OriginalEstimate
        {
            get { return this._data.OriginalEstimate; }
            set 
            { 
                this._data.OriginalEstimate = value;
                this.OnPropertyChanged("OriginalEstimate");
            }
        }

        /// <summary>
        /// Pending changes are kept apart from approved ones; approving a change is not modelled
        /// here, so moving an amount from pending to approved takes two assignments.
        /// </summary>
        [PervasiveIdentifier("PPESTC")]
        public double PendingEstimateChanges
        {
            get { return this._data.PendingEstimateChanges; }
            set 
            { 
                this._data.PendingEstimateChanges = value;
                this.OnPropertyChanged("PendingEstimateChanges");
            }
        }

        /// <summary>
        /// Tagged PAESTC, while its period siblings below use identifiers such as PYTDAES.
        /// </summary>
        [PervasiveIdentifier("PAESTC")]
        public double JTDAprvdEstimateChgs
        {
            get { return this._data.JTDAprvdEstimateChgs; }
            set 
            { 
                this._data.JTDAprvdEstimateChgs = value;
                this.OnPropertyChanged("JTDAprvdEstimateChgs");
            }
        }

        /// <summary>
        /// Not recalculated when the estimate parts change. A caller that changes OriginalEstimate
        /// or the approved changes and needs this total to follow must set it as well.
        /// </summary>
        [PervasiveIdentifier("PTEST")]
        public double TotalEstimate
        {
            get { return this._data.TotalEstimate; }
            set 
            { 
                this._data.TotalEstimate = value;
                this.OnPropertyChanged("TotalEstimate");
            }
        }

        /// <summary>
        /// Starts the period breakdown of approved estimate changes; each period is stored on its
        /// own.
        /// </summary>
        [PervasiveIdentifier("PYTDAES")]
        public double YTDAprvdEstimateChgs
        {
            get { return this._data.YTDAprvdEstimateChgs; }
            set 
            { 
                this._data.YTDAprvdEstimateChgs = value;
                this.OnPropertyChanged("YTDAprvdEstimateChgs");
            }
        }

        /// <summary>
        /// The QTD member; its table label is "QTD Aprvd Estimate Chgs".
        /// </summary>
        [PervasiveIdentifier("PQTDAES")]
        public double QTDAprvdEstimateChgs
        {
            get { return this._data.QTDAprvdEstimateChgs; }
            set 
            { 
                this._data.QTDAprvdEstimateChgs = value;
                this.OnPropertyChanged("QTDAprvdEstimateChgs");
            }
        }

        /// <summary>
        /// Stored as given; setting it raises only "MTDAprvdEstimateChgs".
        /// </summary>
        [PervasiveIdentifier("PMTDAES")]
        public double MTDAprvdEstimateChgs
        {
            get { return this._data.MTDAprvdEstimateChgs; }
            set 
            { 
                this._data.MTDAprvdEstimateChgs = value;
                this.OnPropertyChanged("MTDAprvdEstimateChgs");
            }
        }

        /// <summary>
        /// The LM member, 0 on a new instance.
        /// </summary>
        [PervasiveIdentifier("PLMAES")]
        public double LMAprvdEstimateChgs
        {
            get { return this._data.LMAprvdEstimateChgs; }
            set 
            { 
                this._data.LMAprvdEstimateChgs = value;
                this.OnPropertyChanged("LMAprvdEstimateChgs");
            }
        }

        /// <summary>
        /// Last period field of approved estimate changes.
        /// </summary>
        [PervasiveIdentifier("PNMAES")]
        public double NMAprvdEstimateChgs
        {
            get { return this._data.NMAprvdEstimateChgs; }
            set 
            { 
                this._data.NMAprvdEstimateChgs = value;
                this.OnPropertyChanged("NMAprvdEstimateChgs");
            }
        }

        /// <summary>
        /// The unit quantities run parallel to the estimate amounts but have only original,
        /// pending, approved and total fields, with no per-period unit-change fields.
        /// </summary>
        [PervasiveIdentifier("POUEST")]
        public double OriginalEstimateUnits
        {
            get { return this._data.OriginalEstimateUnits; }
            set 
            { 
                this._data.OriginalEstimateUnits = value;
                this.OnPropertyChanged("OriginalEstimateUnits");
            }
        }

        /// <summary>
        /// Pending unit changes, kept apart from ApprovedEstUnitChanges.
        /// </summary>
        [PervasiveIdentifier("PPUESTC")]
        public double PendingEstUnitChanges
        {
            get { return this._data.PendingEstUnitChanges; }
            set 
            { 
                this._data.PendingEstUnitChanges = value;
                this.OnPropertyChanged("PendingEstUnitChanges");
            }
        }

        /// <summary>
        /// Its identifier PAUESTC matches PAESTC with a U added, pairing it with the approved
        /// dollar changes by identifier only.
        /// </summary>
        [PervasiveIdentifier("PAUESTC")]
        public double ApprovedEstUnitChanges
        {
            get { return this._data.ApprovedEstUnitChanges; }
            set 
            { 
                this._data.ApprovedEstUnitChanges = value;
                this.OnPropertyChanged("ApprovedEstUnitChanges");
            }
        }

        /// <summary>
        /// Stored, not summed. With OriginalEstimateUnits 40 and ApprovedEstUnitChanges 5, this
        /// still reads whatever was last assigned rather than 45.
        /// </summary>
        [PervasiveIdentifier("PTUEST")]
        public double TotalEstimateUnits
        {
            get { return this._data.TotalEstimateUnits; }
            set 
            { 
                this._data.TotalEstimateUnits = value;
                this.OnPropertyChanged("TotalEstimateUnits");
            }
        }

        /// <summary>
        /// Starts the commitment amounts. RevisedCommitment is stored separately and is not
        /// computed from this and the change amounts.
        /// </summary>
        [PervasiveIdentifier("POCOM")]
        public double OriginalCommitment
        {
            get { return this._data.OriginalCommitment; }
            set 
            { 
                this._data.OriginalCommitment = value;
                this.OnPropertyChanged("OriginalCommitment");
            }
        }

        /// <summary>
        /// The table label copies the spelling "Pending Commitment Changs", so both the key and the
        /// label use that form.
        /// </summary>
        [PervasiveIdentifier("PPCOMC")]
        public double PendingCommitmentChangs
        {
            get { return this._data.PendingCommitmentChangs; }
            set 
            { 
                this._data.PendingCommitmentChangs = value;
                this.OnPropertyChanged("PendingCommitmentChangs");
            }
        }

        /// <summary>
        /// The name and label use "Chngs"; the notification string must match this spelling
        /// exactly.
        /// </summary>
        [PervasiveIdentifier("PACOMC")]
        public double ApprovedCommitmentChngs
        {
            get { return this._data.ApprovedCommitmentChngs; }
            set 
            { 
                this._data.ApprovedCommitmentChngs = value;
                this.OnPropertyChanged("ApprovedCommitmentChngs");
            }
        }

        /// <summary>
        /// Stored as given. For example, with OriginalCommitment 800 and ApprovedCommitmentChngs
        /// 100, this reads its last assigned value, not 900.
        /// </summary>
        [PervasiveIdentifier("PRVCOM")]
        public double RevisedCommitment
        {
            get { return this._data.RevisedCommitment; }
            set 
            { 
                this._data.RevisedCommitment = value;
                this.OnPropertyChanged("RevisedCommitment");
            }
        }

        /// <summary>
        /// A single total. The per-category invoiced amounts further down are separate fields and
        /// are not summed into it.
        /// </summary>
        [PervasiveIdentifier("PCOMI")]
        public double CommitmentInvoiced
        {
            get { return this._data.CommitmentInvoiced; }
            set 
            { 
                this._data.CommitmentInvoiced = value;
                this.OnPropertyChanged("CommitmentInvoiced");
            }
        }

        /// <summary>
        /// Starts the cost series, which has eight periods including WTD and LW. Those two use
        /// identifiers with PPTD and PLP stems rather than the letters in the property names.
        /// </summary>
        [PervasiveIdentifier("PJTDC")]
        public double JTDCost
        {
            get { return this._data.JTDCost; }
            set 
            { 
                this._data.JTDCost = value;
                this.OnPropertyChanged("JTDCost");
            }
        }

        /// <summary>
        /// Independent of JTDCost; posting a cost means setting each period field that should
        /// change.
        /// </summary>
        [PervasiveIdentifier("PYTDC")]
        public double YTDCost
        {
            get { return this._data.YTDCost; }
            set 
            { 
                this._data.YTDCost = value;
                this.OnPropertyChanged("YTDCost");
            }
        }

        /// <summary>
        /// The QTD member of the cost series.
        /// </summary>
        [PervasiveIdentifier("PQTDC")]
        public double QTDCost
        {
            get { return this._data.QTDCost; }
            set 
            { 
                this._data.QTDCost = value;
                this.OnPropertyChanged("QTDCost");
            }
        }

        /// <summary>
        /// Stored as given; setting it raises only "MTDCost".
        /// </summary>
        [PervasiveIdentifier("PMTDC")]
        public double MTDCost
        {
            get { return this._data.MTDCost; }
            set 
            { 
                this._data.MTDCost = value;
                this.OnPropertyChanged("MTDCost");
            }
        }

        /// <summary>
        /// The LM member, labelled "LM Cost".
        /// </summary>
        [PervasiveIdentifier("PLMC")]
        public double LMCost
        {
            get { return this._data.LMCost; }
            set 
            { 
                this._data.LMCost = value;
                this.OnPropertyChanged("LMCost");
            }
        }

        /// <summary>
        /// The NM member, labelled "NM Cost".
        /// </summary>
        [PervasiveIdentifier("PNMC")]
        public double NMCost
        {
            get { return this._data.NMCost; }
            set 
            { 
                this._data.NMCost = value;
                this.OnPropertyChanged("NMCost");
            }
        }

        /// <summary>
        /// Its identifier is PPTDC, not a WTD form; every WTD property in this class has an
        /// identifier starting PPTD.
        /// </summary>
        [PervasiveIdentifier("PPTDC")]
        public double WTDCost
        {
            get { return this._data.WTDCost; }
            set 
            { 
                this._data.WTDCost = value;
                this.OnPropertyChanged("WTDCost");
            }
        }

        /// <summary>
        /// Its identifier is PLPC; every LW property here has an identifier starting PLP.
        /// </summary>
        [PervasiveIdentifier("PLPC")]
        public double LWCost
        {
            get { return this._data.LWCost; }
            set 
            { 
                this._data.LWCost = value;
                this.OnPropertyChanged("LWCost");
            }
        }

        /// <summary>
        /// The table labels it "Tax on JTD Cost", splitting "Taxon" into two words. It is kept
        /// apart from JTDCost, so tax is never added into cost here, nor cost into tax.
        /// </summary>
        [PervasiveIdentifier("PJTDCT")]
        public double TaxonJTDCost
        {
            get { return this._data.TaxonJTDCost; }
            set 
            { 
                this._data.TaxonJTDCost = value;
                this.OnPropertyChanged("TaxonJTDCost");
            }
        }

        /// <summary>
        /// Tax counterpart of YTDCost, stored on its own.
        /// </summary>
        [PervasiveIdentifier("PYTDCT")]
        public double TaxonYTDCost
        {
            get { return this._data.TaxonYTDCost; }
            set 
            { 
                this._data.TaxonYTDCost = value;
                this.OnPropertyChanged("TaxonYTDCost");
            }
        }

        /// <summary>
        /// Tax counterpart of QTDCost; its identifier adds a T to PQTDC.
        /// </summary>
        [PervasiveIdentifier("PQTDCT")]
        public double TaxonQTDCost
        {
            get { return this._data.TaxonQTDCost; }
            set 
            { 
                this._data.TaxonQTDCost = value;
                this.OnPropertyChanged("TaxonQTDCost");
            }
        }

        /// <summary>
        /// Tax counterpart of MTDCost, labelled "Tax on MTD Cost".
        /// </summary>
        [PervasiveIdentifier("PMTDCT")]
        public double TaxonMTDCost
        {
            get { return this._data.TaxonMTDCost; }
            set 
            { 
                this._data.TaxonMTDCost = value;
                this.OnPropertyChanged("TaxonMTDCost");
            }
        }

        /// <summary>
        /// Tax counterpart of LMCost.
        /// </summary>
        [PervasiveIdentifier("PLMCT")]
        public double TaxonLMCost
        {
            get { return this._data.TaxonLMCost; }
            set 
            { 
                this._data.TaxonLMCost = value;
                this.OnPropertyChanged("TaxonLMCost");
            }
        }

        /// <summary>
        /// Tax counterpart of NMCost.
        /// </summary>
        [PervasiveIdentifier("PNMCT")]
        public double TaxonNMCost
        {
            get { return this._data.TaxonNMCost; }
            set 
            { 
                this._data.TaxonNMCost = value;
                this.OnPropertyChanged("TaxonNMCost");
            }
        }

        /// <summary>
        /// Tax counterpart of WTDCost, tagged PPTDCT in line with the PPTD rule for WTD
        /// identifiers.
        /// </summary>
        [PervasiveIdentifier("PPTDCT")]
        public double TaxonWTDCost
        {
            get { return this._data.TaxonWTDCost; }
            set 
            { 
                this._data.TaxonWTDCost = value;
                this.OnPropertyChanged("TaxonWTDCost");
            }
        }

        /// <summary>
        /// Tax counterpart of LWCost, tagged PLPCT.
        /// </summary>
        [PervasiveIdentifier("PLPCT")]
        public double TaxonLWCost
        {
            get { return this._data.TaxonLWCost; }
            set 
            { 
                this._data.TaxonLWCost = value;
                this.OnPropertyChanged("TaxonLWCost");
            }
        }

        /// <summary>
        /// Starts the unit-quantity series over the same eight periods as cost. Units and cost are
        /// not tied together, so no rate is derived from them.
        /// </summary>
        [PervasiveIdentifier("PJTDU")]
        public double JTDUnits
        {
            get { return this._data.JTDUnits; }
            set 
            { 
                this._data.JTDUnits = value;
                this.OnPropertyChanged("JTDUnits");
            }
        }

        /// <summary>
        /// Independent of JTDUnits and YTDCost.
        /// </summary>
        [PervasiveIdentifier("PYTDU")]
        public double YTDUnits
        {
            get { return this._data.YTDUnits; }
            set 
            { 
                this._data.YTDUnits = value;
                this.OnPropertyChanged("YTDUnits");
            }
        }

        /// <summary>
        /// The QTD member of the units series.
        /// </summary>
        [PervasiveIdentifier("PQTDU")]
        public double QTDUnits
        {
            get { return this._data.QTDUnits; }
            set 
            { 
                this._data.QTDUnits = value;
                this.OnPropertyChanged("QTDUnits");
            }
        }

        /// <summary>
        /// Stored as given and 0 on a new instance.
        /// </summary>
        [PervasiveIdentifier("PMTDU")]
        public double MTDUnits
        {
            get { return this._data.MTDUnits; }
            set 
            { 
                this._data.MTDUnits = value;
                this.OnPropertyChanged("MTDUnits");
            }
        }

        /// <summary>
        /// The LM member, labelled "LM Units".
        /// </summary>
        [PervasiveIdentifier("PLMU")]
        public double LMUnits
        {
            get { return this._data.LMUnits; }
            set 
            { 
                this._data.LMUnits = value;
                this.OnPropertyChanged("LMUnits");
            }
        }

        /// <summary>
        /// The NM member, labelled "NM Units".
        /// </summary>
        [PervasiveIdentifier("PNMU")]
        public double NMUnits
        {
            get { return this._data.NMUnits; }
            set 
            { 
                this._data.NMUnits = value;
                this.OnPropertyChanged("NMUnits");
            }
        }

        /// <summary>
        /// Tagged PPTDU, following the PPTD rule for WTD identifiers.
        /// </summary>
        [PervasiveIdentifier("PPTDU")]
        public double WTDUnits
        {
            get { return this._data.WTDUnits; }
            set 
            { 
                this._data.WTDUnits = value;
                this.OnPropertyChanged("WTDUnits");
            }
        }

        /// <summary>
        /// Tagged PLPU, following the PLP rule for LW identifiers.
        /// </summary>
        [PervasiveIdentifier("PLPU")]
        public double LWUnits
        {
            get { return this._data.LWUnits; }
            set 
            { 
                this._data.LWUnits = value;
                this.OnPropertyChanged("LWUnits");
            }
        }

        /// <summary>
        /// Starts the dollars-paid series over eight periods. Nothing here compares paid amounts
        /// with cost or commitment.
        /// </summary>
        [PervasiveIdentifier("PJTDDP")]
        public double JTDDollarsPaid
        {
            get { return this._data.JTDDollarsPaid; }
            set 
            { 
                this._data.JTDDollarsPaid = value;
                this.OnPropertyChanged("JTDDollarsPaid");
            }
        }

        /// <summary>
        /// Independent of JTDDollarsPaid.
        /// </summary>
        [PervasiveIdentifier("PYTDDP")]
        public double YTDDollarsPaid
        {
            get { return this._data.YTDDollarsPaid; }
            set 
            { 
                this._data.YTDDollarsPaid = value;
                this.OnPropertyChanged("YTDDollarsPaid");
            }
        }

        /// <summary>
        /// The QTD member of dollars paid.
        /// </summary>
        [PervasiveIdentifier("PQTDDP")]
        public double QTDDollarsPaid
        {
            get { return this._data.QTDDollarsPaid; }
            set 
            { 
                this._data.QTDDollarsPaid = value;
                this.OnPropertyChanged("QTDDollarsPaid");
            }
        }

        /// <summary>
        /// Stored as given; setting it raises only "MTDDollarsPaid".
        /// </summary>
        [PervasiveIdentifier("PMTDDP")]
        public double MTDDollarsPaid
        {
            get { return this._data.MTDDollarsPaid; }
            set 
            { 
                this._data.MTDDollarsPaid = value;
                this.OnPropertyChanged("MTDDollarsPaid");
            }
        }

        /// <summary>
        /// The LM member, labelled "LM Dollars Paid".
        /// </summary>
        [PervasiveIdentifier("PLMDP")]
        public double LMDollarsPaid
        {
            get { return this._data.LMDollarsPaid; }
            set 
            { 
                this._data.LMDollarsPaid = value;
                this.OnPropertyChanged("LMDollarsPaid");
            }
        }

        /// <summary>
        /// The NM member, labelled "NM Dollars Paid".
        /// </summary>
        [PervasiveIdentifier("PNMDP")]
        public double NMDollarsPaid
        {
            get { return this._data.NMDollarsPaid; }
            set 
            { 
                this._data.NMDollarsPaid = value;
                this.OnPropertyChanged("NMDollarsPaid");
            }
        }

        /// <summary>
        /// Tagged PPTDDP, following the PPTD rule for WTD identifiers.
        /// </summary>
        [PervasiveIdentifier("PPTDDP")]
        public double WTDDollarsPaid
        {
            get { return this._data.WTDDollarsPaid; }
            set 
            { 
                this._data.WTDDollarsPaid = value;
                this.OnPropertyChanged("WTDDollarsPaid");
            }
        }

        /// <summary>
        /// Tagged PLPDP, following the PLP rule for LW identifiers.
        /// </summary>
        [PervasiveIdentifier("PLPDP")]
        public double LWDollarsPaid
        {
            get { return this._data.LWDollarsPaid; }
            set 
            { 
                this._data.LWDollarsPaid = value;
                this.OnPropertyChanged("LWDollarsPaid");
            }
        }

        /// <summary>
        /// Starts the tax-on-dollars-paid series, labelled "Tax on JTD Dollars Paid". It is
        /// separate from JTDDollarsPaid and is not added into it.
        /// </summary>
        [PervasiveIdentifier("PJTDDPT")]
        public double TaxonJTDDollarsPaid
        {
            get { return this._data.TaxonJTDDollarsPaid; }
            set 
            { 
                this._data.TaxonJTDDollarsPaid = value;
                this.OnPropertyChanged("TaxonJTDDollarsPaid");
            }
        }

        /// <summary>
        /// Tax counterpart of YTDDollarsPaid.
        /// </summary>
        [PervasiveIdentifier("PYTDDPT")]
        public double TaxonYTDDollarsPaid
        {
            get { return this._data.TaxonYTDDollarsPaid; }
            set 
            { 
                this._data.TaxonYTDDollarsPaid = value;
                this.OnPropertyChanged("TaxonYTDDollarsPaid");
            }
        }

        /// <summary>
        /// Tax counterpart of QTDDollarsPaid.
        /// </summary>
        [PervasiveIdentifier("PQTDDPT")]
        public double TaxonQTDDollarsPaid
        {
            get { return this._data.TaxonQTDDollarsPaid; }
            set 
            { 
                this._data.TaxonQTDDollarsPaid = value;
                this.OnPropertyChanged("TaxonQTDDollarsPaid");
            }
        }

        /// <summary>
        /// Tax counterpart of MTDDollarsPaid.
        /// </summary>
        [PervasiveIdentifier("PMTDDPT")]
        public double TaxonMTDDollarsPaid
        {
            get { return this._data.TaxonMTDDollarsPaid; }
            set 
            { 
                this._data.TaxonMTDDollarsPaid = value;
                this.OnPropertyChanged("TaxonMTDDollarsPaid");
            }
        }

        /// <summary>
        /// Tax counterpart of LMDollarsPaid, tagged PLMDPT.
        /// </summary>
        [PervasiveIdentifier("PLMDPT")]
        public double TaxonLMDollarsPaid
        {
            get { return this._data.TaxonLMDollarsPaid; }
            set 
            { 
                this._data.TaxonLMDollarsPaid = value;
                this.OnPropertyChanged("TaxonLMDollarsPaid");
            }
        }

        /// <summary>
        /// Tax counterpart of NMDollarsPaid, tagged PNMDPT.
        /// </summary>
        [PervasiveIdentifier("PNMDPT")]
        public double TaxonNMDollarsPaid
        {
            get { return this._data.TaxonNMDollarsPaid; }
            set 
            { 
                this._data.TaxonNMDollarsPaid = value;
                this.OnPropertyChanged("TaxonNMDollarsPaid");
            }
        }

        /// <summary>
        /// The name ends in "Pd", unlike its siblings, and the identifier PPTDDT drops the DPT
        /// ending that every other identifier in this series uses. Notification string, table key
        /// and label all keep the short form.
        /// </summary>
        [PervasiveIdentifier("PPTDDT")]
        public double TaxonWTDDollarsPd
        {
            get { return this._data.TaxonWTDDollarsPd; }
            set 
            { 
                this._data.TaxonWTDDollarsPd = value;
                this.OnPropertyChanged("TaxonWTDDollarsPd");
            }
        }

        /// <summary>
        /// Tax counterpart of LWDollarsPaid, tagged PLPDPT.
        /// </summary>
        [PervasiveIdentifier("PLPDPT")]
        public double TaxonLWDollarsPaid
        {
            get { return this._data.TaxonLWDollarsPaid; }
            set 
            { 
                this._data.TaxonLWDollarsPaid = value;
                this.OnPropertyChanged("TaxonLWDollarsPaid");
            }
        }

        /// <summary>
        /// Starts the per-category estimate totals: labor, material, subcontract, equipment,
        /// overhead and other. TotalEstimate is not computed from them, so the categories and the
        /// total can differ.
        /// </summary>
        [PervasiveIdentifier("PTLEST")]
        public double TotalLaborEstimate
        {
            get { return this._data.TotalLaborEstimate; }
            set 
            { 
                this._data.TotalLaborEstimate = value;
                this.OnPropertyChanged("TotalLaborEstimate");
            }
        }

        /// <summary>
        /// Tagged PLUEST, while the dollar estimate beside it is PTLEST; the unit and dollar fields
        /// differ in one letter of the identifier.
        /// </summary>
        [PervasiveIdentifier("PLUEST")]
        public double TotalLaborUnitsEst
        {
            get { return this._data.TotalLaborUnitsEst; }
            set 
            { 
                this._data.TotalLaborUnitsEst = value;
                this.OnPropertyChanged("TotalLaborUnitsEst");
            }
        }

        /// <summary>
        /// Stored as given; setting it raises only "TotalMaterialEstimate".
        /// </summary>
        [PervasiveIdentifier("PTMEST")]
        public double TotalMaterialEstimate
        {
            get { return this._data.TotalMaterialEstimate; }
            set 
            { 
                this._data.TotalMaterialEstimate = value;
                this.OnPropertyChanged("TotalMaterialEstimate");
            }
        }

        /// <summary>
        /// The table labels it "Total Subcontract Est".
        /// </summary>
        [PervasiveIdentifier("PTSEST")]
        public double TotalSubcontractEst
        {
            get { return this._data.TotalSubcontractEst; }
            set 
            { 
                this._data.TotalSubcontractEst = value;
                this.OnPropertyChanged("TotalSubcontractEst");
            }
        }

        /// <summary>
        /// Equipment has both a dollar estimate and a unit estimate, as labor does; the other
        /// categories have only dollars.
        /// </summary>
        [PervasiveIdentifier("PTEEST")]
        public double TotalEquipmentEstimate
        {
            get { return this._data.TotalEquipmentEstimate; }
            set 
            { 
                this._data.TotalEquipmentEstimate = value;
                this.OnPropertyChanged("TotalEquipmentEstimate");
            }
        }

        /// <summary>
        /// The equipment unit estimate, tagged PEUEST.
        /// </summary>
        [PervasiveIdentifier("PEUEST")]
        public double TotalEquipmentUnitsEst
        {
            get { return this._data.TotalEquipmentUnitsEst; }
            set 
            { 
                this._data.TotalEquipmentUnitsEst = value;
                this.OnPropertyChanged("TotalEquipmentUnitsEst");
            }
        }

        /// <summary>
        /// Its identifier PTBEST uses B for this category, and the same B appears in every overhead
        /// identifier below.
        /// </summary>
        [PervasiveIdentifier("PTBEST")]
        public double TotalOverheadEst
        {
            get { return this._data.TotalOverheadEst; }
            set 
            { 
                this._data.TotalOverheadEst = value;
                this.OnPropertyChanged("TotalOverheadEst");
            }
        }

        /// <summary>
        /// The last estimate category, labelled "Total Other Estimate".
        /// </summary>
        [PervasiveIdentifier("PTOEST")]
        public double TotalOtherEstimate
        {
            get { return this._data.TotalOtherEstimate; }
            set 
            { 
                this._data.TotalOtherEstimate = value;
                this.OnPropertyChanged("TotalOtherEstimate");
            }
        }

        /// <summary>
        /// Starts the per-category commitment totals in the same order as the estimates.
        /// RevisedCommitment is not computed from them.
        /// </summary>
        [PervasiveIdentifier("PTLCOM")]
        public double TotalLaborCommitment
        {
            get { return this._data.TotalLaborCommitment; }
            set 
            { 
                this._data.TotalLaborCommitment = value;
                this.OnPropertyChanged("TotalLaborCommitment");
            }
        }

        /// <summary>
        /// Stored as given and 0 on a new instance.
        /// </summary>
        [PervasiveIdentifier("PTMCOM")]
        public double TotalMaterialCommitment
        {
            get { return this._data.TotalMaterialCommitment; }
            set 
            { 
                this._data.TotalMaterialCommitment = value;
                this.OnPropertyChanged("TotalMaterialCommitment");
            }
        }

        /// <summary>
        /// The name uses "Sub" where the estimate uses "Subcontract"; the notification string
        /// follows this name.
        /// </summary>
        [PervasiveIdentifier("PTSCOM")]
        public double TotalSubCommitment
        {
            get { return this._data.TotalSubCommitment; }
            set 
            { 
                this._data.TotalSubCommitment = value;
                this.OnPropertyChanged("TotalSubCommitment");
            }
        }

        /// <summary>
        /// The name and label use the short spelling "Commitmnt", which the notification string
        /// must match.
        /// </summary>
        [PervasiveIdentifier("PTECOM")]
        public double TotalEquipmentCommitmnt
        {
            get { return this._data.TotalEquipmentCommitmnt; }
            set 
            { 
                this._data.TotalEquipmentCommitmnt = value;
                this.OnPropertyChanged("TotalEquipmentCommitmnt");
            }
        }

        /// <summary>
        /// Tagged PTBCOM, using the B that marks overhead identifiers.
        /// </summary>
        [PervasiveIdentifier("PTBCOM")]
        public double TotalOverheadCommitment
        {
            get { return this._data.TotalOverheadCommitment; }
            set 
            { 
                this._data.TotalOverheadCommitment = value;
                this.OnPropertyChanged("TotalOverheadCommitment");
            }
        }

        /// <summary>
        /// The last commitment category.
        /// </summary>
        [PervasiveIdentifier("PTOCOM")]
        public double TotalOtherCommitment
        {
            get { return this._data.TotalOtherCommitment; }
            set 
            { 
                this._data.TotalOtherCommitment = value;
                this.OnPropertyChanged("TotalOtherCommitment");
            }
        }

        /// <summary>
        /// Starts the per-category invoiced commitments. The table labels insert " - " before the
        /// category, for example "Commitment Invoicd - Labr". They are not summed into
        /// CommitmentInvoiced.
        /// </summary>
        [PervasiveIdentifier("PCOMIL")]
        public double CommitmentInvoicdLabr
        {
            get { return this._data.CommitmentInvoicdLabr; }
            set 
            { 
                this._data.CommitmentInvoicdLabr = value;
                this.OnPropertyChanged("CommitmentInvoicdLabr");
            }
        }

        /// <summary>
        /// Material invoiced, labelled "Commitment Invced - Matrl".
        /// </summary>
        [PervasiveIdentifier("PCOMIM")]
        public double CommitmentInvcedMatrl
        {
            get { return this._data.CommitmentInvcedMatrl; }
            set 
            { 
                this._data.CommitmentInvcedMatrl = value;
                this.OnPropertyChanged("CommitmentInvcedMatrl");
            }
        }

        /// <summary>
        /// Subcontract invoiced, labelled "Commitment Invoiced - Sub".
        /// </summary>
        [PervasiveIdentifier("PCOMIS")]
        public double CommitmentInvoicedSub
        {
            get { return this._data.CommitmentInvoicedSub; }
            set 
            { 
                this._data.CommitmentInvoicedSub = value;
                this.OnPropertyChanged("CommitmentInvoicedSub");
            }
        }

        /// <summary>
        /// Equipment invoiced, labelled "Commitment Invcd - Eqpmnt".
        /// </summary>
        [PervasiveIdentifier("PCOMIE")]
        public double CommitmentInvcdEqpmnt
        {
            get { return this._data.CommitmentInvcdEqpmnt; }
            set 
            { 
                this._data.CommitmentInvcdEqpmnt = value;
                this.OnPropertyChanged("CommitmentInvcdEqpmnt");
            }
        }

        /// <summary>
        /// Overhead invoiced, tagged PCOMIB.
        /// </summary>
        [PervasiveIdentifier("PCOMIB")]
        public double CommitmentInvcedOvrhd
        {
            get { return this._data.CommitmentInvcedOvrhd; }
            set 
            { 
                this._data.CommitmentInvcedOvrhd = value;
                this.OnPropertyChanged("CommitmentInvcedOvrhd");
            }
        }

        /// <summary>
        /// Other invoiced, labelled "Commitment Invoicd - Othr".
        /// </summary>
        [PervasiveIdentifier("PCOMIO")]
        public double CommitmentInvoicdOthr
        {
            get { return this._data.CommitmentInvoicdOthr; }
            set 
            { 
                this._data.CommitmentInvoicdOthr = value;
                this.OnPropertyChanged("CommitmentInvoicdOthr");
            }
        }

        /// <summary>
        /// Starts the category cost breakdown by period. JTD, MTD, LM and NM each carry all six
        /// categories plus labor and equipment units, WTD carries only labor and equipment, and
        /// there are no YTD or QTD category fields. None of these is summed into JTDCost.
        /// </summary>
        [PervasiveIdentifier("PJTDLC")]
        public double JTDLaborCost
        {
            get { return this._data.JTDLaborCost; }
            set 
            { 
                this._data.JTDLaborCost = value;
                this.OnPropertyChanged("JTDLaborCost");
            }
        }

        /// <summary>
        /// Labor units for the job-to-date period, kept apart from the JTDUnits total.
        /// </summary>
        [PervasiveIdentifier("PJTDLU")]
        public double JTDLaborUnits
        {
            get { return this._data.JTDLaborUnits; }
            set 
            { 
                this._data.JTDLaborUnits = value;
                this.OnPropertyChanged("JTDLaborUnits");
            }
        }

        /// <summary>
        /// Stored as given; setting it raises only "JTDMaterialCost".
        /// </summary>
        [PervasiveIdentifier("PJTDMC")]
        public double JTDMaterialCost
        {
            get { return this._data.JTDMaterialCost; }
            set 
            { 
                this._data.JTDMaterialCost = value;
                this.OnPropertyChanged("JTDMaterialCost");
            }
        }

        /// <summary>
        /// The JTD subcontract cost.
        /// </summary>
        [PervasiveIdentifier("PJTDSC")]
        public double JTDSubcontractCost
        {
            get { return this._data.JTDSubcontractCost; }
            set 
            { 
                this._data.JTDSubcontractCost = value;
                this.OnPropertyChanged("JTDSubcontractCost");
            }
        }

        /// <summary>
        /// The JTD equipment cost, paired with the equipment units below by name only.
        /// </summary>
        [PervasiveIdentifier("PJTDEC")]
        public double JTDEquipmentCost
        {
            get { return this._data.JTDEquipmentCost; }
            set 
            { 
                this._data.JTDEquipmentCost = value;
                this.OnPropertyChanged("JTDEquipmentCost");
            }
        }

        /// <summary>
        /// JTD equipment units, independent of JTDEquipmentCost.
        /// </summary>
        [PervasiveIdentifier("PJTDEU")]
        public double JTDEquipmentUnits
        {
            get { return this._data.JTDEquipmentUnits; }
            set 
            { 
                this._data.JTDEquipmentUnits = value;
                this.OnPropertyChanged("JTDEquipmentUnits");
            }
        }

        /// <summary>
        /// Tagged PJTDBC, using the B that marks overhead identifiers.
        /// </summary>
        [PervasiveIdentifier("PJTDBC")]
        public double JTDOverheadCost
        {
            get { return this._data.JTDOverheadCost; }
            set 
            { 
                this._data.JTDOverheadCost = value;
                this.OnPropertyChanged("JTDOverheadCost");
            }
        }

        /// <summary>
        /// The last JTD category.
        /// </summary>
        [PervasiveIdentifier("PJTDOC")]
        public double JTDOtherCost
        {
            get { return this._data.JTDOtherCost; }
            set 
            { 
                this._data.JTDOtherCost = value;
                this.OnPropertyChanged("JTDOtherCost");
            }
        }

        /// <summary>
        /// Starts the MTD category set, the same eight fields as JTD. Changing an MTD category does
        /// not touch the JTD category of the same name.
        /// </summary>
        [PervasiveIdentifier("PMTDLC")]
        public double MTDLaborCost
        {
            get { return this._data.MTDLaborCost; }
            set 
            { 
                this._data.MTDLaborCost = value;
                this.OnPropertyChanged("MTDLaborCost");
            }
        }

        /// <summary>
        /// MTD labor units.
        /// </summary>
        [PervasiveIdentifier("PMTDLU")]
        public double MTDLaborUnits
        {
            get { return this._data.MTDLaborUnits; }
            set 
            { 
                this._data.MTDLaborUnits = value;
                this.OnPropertyChanged("MTDLaborUnits");
            }
        }

        /// <summary>
        /// MTD material cost.
        /// </summary>
        [PervasiveIdentifier("PMTDMC")]
        public double MTDMaterialCost
        {
            get { return this._data.MTDMaterialCost; }
            set 
            { 
                this._data.MTDMaterialCost = value;
                this.OnPropertyChanged("MTDMaterialCost");
            }
        }

        /// <summary>
        /// MTD subcontract cost.
        /// </summary>
        [PervasiveIdentifier("PMTDSC")]
        public double MTDSubcontractCost
        {
            get { return this._data.MTDSubcontractCost; }
            set 
            { 
                this._data.MTDSubcontractCost = value;
                this.OnPropertyChanged("MTDSubcontractCost");
            }
        }

        /// <summary>
        /// MTD equipment cost.
        /// </summary>
        [PervasiveIdentifier("PMTDEC")]
        public double MTDEquipmentCost
        {
            get { return this._data.MTDEquipmentCost; }
            set 
            { 
                this._data.MTDEquipmentCost = value;
                this.OnPropertyChanged("MTDEquipmentCost");
            }
        }

        /// <summary>
        /// MTD equipment units.
        /// </summary>
        [PervasiveIdentifier("PMTDEU")]
        public double MTDEquipmentUnits
        {
            get { return this._data.MTDEquipmentUnits; }
            set 
            { 
                this._data.MTDEquipmentUnits = value;
                this.OnPropertyChanged("MTDEquipmentUnits");
            }
        }

        /// <summary>
        /// Tagged PMTDBC for overhead.
        /// </summary>
        [PervasiveIdentifier("PMTDBC")]
        public double MTDOverheadCost
        {
            get { return this._data.MTDOverheadCost; }
            set 
            { 
                this._data.MTDOverheadCost = value;
                this.OnPropertyChanged("MTDOverheadCost");
            }
        }

        /// <summary>
        /// The last MTD category.
        /// </summary>
        [PervasiveIdentifier("PMTDOC")]
        public double MTDOtherCost
        {
            get { return this._data.MTDOtherCost; }
            set 
            { 
                this._data.MTDOtherCost = value;
                this.OnPropertyChanged("MTDOtherCost");
            }
        }

        /// <summary>
        /// Starts the LM category set, the same eight fields as JTD and MTD.
        /// </summary>
        [PervasiveIdentifier("PLMLC")]
        public double LMLaborCost
        {
            get { return this._data.LMLaborCost; }
            set 
            { 
                this._data.LMLaborCost = value;
                this.OnPropertyChanged("LMLaborCost");
            }
        }

        /// <summary>
        /// LM labor units.
        /// </summary>
        [PervasiveIdentifier("PLMLU")]
        public double LMLaborUnits
        {
            get { return this._data.LMLaborUnits; }
            set 
            { 
                this._data.LMLaborUnits = value;
                this.OnPropertyChanged("LMLaborUnits");
            }
        }

        /// <summary>
        /// LM material cost.
        /// </summary>
        [PervasiveIdentifier("PLMMC")]
        public double LMMaterialCost
        {
            get { return this._data.LMMaterialCost; }
            set 
            { 
                this._data.LMMaterialCost = value;
                this.OnPropertyChanged("LMMaterialCost");
            }
        }

        /// <summary>
        /// LM subcontract cost.
        /// </summary>
        [PervasiveIdentifier("PLMSC")]
        public double LMSubcontractCost
        {
            get { return this._data.LMSubcontractCost; }
            set 
            { 
                this._data.LMSubcontractCost = value;
                this.OnPropertyChanged("LMSubcontractCost");
            }
        }

        /// <summary>
        /// LM equipment cost.
        /// </summary>
        [PervasiveIdentifier("PLMEC")]
        public double LMEquipmentCost
        {
            get { return this._data.LMEquipmentCost; }
            set 
            { 
                this._data.LMEquipmentCost = value;
                this.OnPropertyChanged("LMEquipmentCost");
            }
        }

        /// <summary>
        /// LM equipment units.
        /// </summary>
        [PervasiveIdentifier("PLMEU")]
        public double LMEquipmentUnits
        {
            get { return this._data.LMEquipmentUnits; }
            set 
            { 
                this._data.LMEquipmentUnits = value;
                this.OnPropertyChanged("LMEquipmentUnits");
            }
        }

        /// <summary>
        /// Tagged PLMBC for overhead.
        /// </summary>
        [PervasiveIdentifier("PLMBC")]
        public double LMOverheadCost
        {
            get { return this._data.LMOverheadCost; }
            set 
            { 
                this._data.LMOverheadCost = value;
                this.OnPropertyChanged("LMOverheadCost");
            }
        }

        /// <summary>
        /// The last LM category.
        /// </summary>
        [PervasiveIdentifier("PLMOC")]
        public double LMOtherCost
        {
            get { return this._data.LMOtherCost; }
            set 
            { 
                this._data.LMOtherCost = value;
                this.OnPropertyChanged("LMOtherCost");
            }
        }

        /// <summary>
        /// Starts the NM category set, the same eight fields again.
        /// </summary>
        [PervasiveIdentifier("PNMLC")]
        public double NMLaborCost
        {
            get { return this._data.NMLaborCost; }
            set 
            { 
                this._data.NMLaborCost = value;
                this.OnPropertyChanged("NMLaborCost");
            }
        }

        /// <summary>
        /// NM labor units.
        /// </summary>
        [PervasiveIdentifier("PNMLU")]
        public double NMLaborUnits
        {
            get { return this._data.NMLaborUnits; }
            set 
            { 
                this._data.NMLaborUnits = value;
                this.OnPropertyChanged("NMLaborUnits");
            }
        }

        /// <summary>
        /// NM material cost.
        /// </summary>
        [PervasiveIdentifier("PNMMC")]
        public double NMMaterialCost
        {
            get { return this._data.NMMaterialCost; }
            set 
            { 
                this._data.NMMaterialCost = value;
                this.OnPropertyChanged("NMMaterialCost");
            }
        }

        /// <summary>
        /// NM subcontract cost.
        /// </summary>
        [PervasiveIdentifier("PNMSC")]
        public double NMSubcontractCost
        {
            get { return this._data.NMSubcontractCost; }
            set 
            { 
                this._data.NMSubcontractCost = value;
                this.OnPropertyChanged("NMSubcontractCost");
            }
        }

        /// <summary>
        /// NM equipment cost.
        /// </summary>
        [PervasiveIdentifier("PNMEC")]
        public double NMEquipmentCost
        {
            get { return this._data.NMEquipmentCost; }
            set 
            { 
                this._data.NMEquipmentCost = value;
                this.OnPropertyChanged("NMEquipmentCost");
            }
        }

        /// <summary>
        /// NM equipment units.
        /// </summary>
        [PervasiveIdentifier("PNMEU")]
        public double NMEquipmentUnits
        {
            get { return this._data.NMEquipmentUnits; }
            set 
            { 
                this._data.NMEquipmentUnits = value;
                this.OnPropertyChanged("NMEquipmentUnits");
            }
        }

        /// <summary>
        /// Tagged PNMBC for overhead.
        /// </summary>
        [PervasiveIdentifier("PNMBC")]
        public double NMOverheadCost
        {
            get { return this._data.NMOverheadCost; }
            set 
            { 
                this._data.NMOverheadCost = value;
                this.OnPropertyChanged("NMOverheadCost");
            }
        }

        /// <summary>
        /// The last NM category.
        /// </summary>
        [PervasiveIdentifier("PNMOC")]
        public double NMOtherCost
        {
            get { return this._data.NMOtherCost; }
            set 
            { 
                this._data.NMOtherCost = value;
                this.OnPropertyChanged("NMOtherCost");
            }
        }

        /// <summary>
        /// Starts the short WTD set: only labor cost and units and equipment cost and units exist
        /// for this period, tagged with the PPTD stem.
        /// </summary>
        [PervasiveIdentifier("PPTDLC")]
        public double WTDLaborCost
        {
            get { return this._data.WTDLaborCost; }
            set 
            { 
                this._data.WTDLaborCost = value;
                this.OnPropertyChanged("WTDLaborCost");
            }
        }

        /// <summary>
        /// WTD labor units, tagged PPTDLU.
        /// </summary>
        [PervasiveIdentifier("PPTDLU")]
        public double WTDLaborUnits
        {
            get { return this._data.WTDLaborUnits; }
            set 
            { 
                this._data.WTDLaborUnits = value;
                this.OnPropertyChanged("WTDLaborUnits");
            }
        }

        /// <summary>
        /// WTD equipment cost, tagged PPTDEC.
        /// </summary>
        [PervasiveIdentifier("PPTDEC")]
        public double WTDEquipmentCost
        {
            get { return this._data.WTDEquipmentCost; }
            set 
            { 
                this._data.WTDEquipmentCost = value;
                this.OnPropertyChanged("WTDEquipmentCost");
            }
        }

        /// <summary>
        /// WTD equipment units; this ends the WTD category fields.
        /// </summary>
        [PervasiveIdentifier("PPTDEU")]
        public double WTDEquipmentUnits
        {
            get { return this._data.WTDEquipmentUnits; }
            set 
            { 
                this._data.WTDEquipmentUnits = value;
                this.OnPropertyChanged("WTDEquipmentUnits");
            }
        }

        /// <summary>
        /// Category dollars paid exist only for the JTD period, and they are not summed into
        /// JTDDollarsPaid.
        /// </summary>
        [PervasiveIdentifier("PJTDLDP")]
        public double JTDLaborDollarsPaid
        {
            get { return this._data.JTDLaborDollarsPaid; }
            set 
            { 
                this._data.JTDLaborDollarsPaid = value;
                this.OnPropertyChanged("JTDLaborDollarsPaid");
            }
        }

        /// <summary>
        /// "Mat" is kept short in the name and in the label "JTD Mat Dollars Paid".
        /// </summary>
        [PervasiveIdentifier("PJTDMDP")]
        public double JTDMatDollarsPaid
        {
            get { return this._data.JTDMatDollarsPaid; }
            set 
            { 
                this._data.JTDMatDollarsPaid = value;
                this.OnPropertyChanged("JTDMatDollarsPaid");
            }
        }

        /// <summary>
        /// Subcontract dollars paid, labelled "JTD Sub Dollars Paid".
        /// </summary>
        [PervasiveIdentifier("PJTDSDP")]
        public double JTDSubDollarsPaid
        {
            get { return this._data.JTDSubDollarsPaid; }
            set 
            { 
                this._data.JTDSubDollarsPaid = value;
                this.OnPropertyChanged("JTDSubDollarsPaid");
            }
        }

        /// <summary>
        /// The name ends in "Pd", and the notification string and table key must keep that form.
        /// </summary>
        [PervasiveIdentifier("PJTDEDP")]
        public double JTDEquipmentDollarsPd
        {
            get { return this._data.JTDEquipmentDollarsPd; }
            set 
            { 
                this._data.JTDEquipmentDollarsPd = value;
                this.OnPropertyChanged("JTDEquipmentDollarsPd");
            }
        }

        /// <summary>
        /// Tagged PJTDBDP, using the overhead B.
        /// </summary>
        [PervasiveIdentifier("PJTDBDP")]
        public double JTDOverheadDollarsPaid
        {
            get { return this._data.JTDOverheadDollarsPaid; }
            set 
            { 
                this._data.JTDOverheadDollarsPaid = value;
                this.OnPropertyChanged("JTDOverheadDollarsPaid");
            }
        }

        /// <summary>
        /// The last category dollars-paid field.
        /// </summary>
        [PervasiveIdentifier("PJTDODP")]
        public double JTDOtherDollarsPaid
        {
            get { return this._data.JTDOtherDollarsPaid; }
            set 
            { 
                this._data.JTDOtherDollarsPaid = value;
                this.OnPropertyChanged("JTDOtherDollarsPaid");
            }
        }

        /// <summary>
        /// A double with no range check, so 150 or -5 is stored as given, and this class does not
        /// fix whether it holds a fraction or a percentage.
        /// </summary>
        [PervasiveIdentifier("PPCTCP")]
        public double PercentComplete
        {
            get { return this._data.PercentComplete; }
            set 
            { 
                this._data.PercentComplete = value;
                this.OnPropertyChanged("PercentComplete");
            }
        }

        /// <summary>
        /// Not updated when PercentComplete is set; callers assign the date separately, and it
        /// stays null otherwise.
        /// </summary>
        [PervasiveIdentifier("PDPCTCP")]
        public DateTime? DatePctCompleteEntered
        {
            get { return this._data.DatePctCompleteEntered; }
            set 
            { 
                this._data.DatePctCompleteEntered = value;
                this.OnPropertyChanged("DatePctCompleteEntered");
            }
        }

        /// <summary>
        /// Setting PercentComplete does not move the old value into this field. The two are
        /// independent, so keeping a history takes two assignments.
        /// </summary>
        [PervasiveIdentifier("PPPCTCP")]
        public double PreviousPercentComplete
        {
            get { return this._data.PreviousPercentComplete; }
            set 
            { 
                this._data.PreviousPercentComplete = value;
                this.OnPropertyChanged("PreviousPercentComplete");
            }
        }

        /// <summary>
        /// A string that is null on a new instance, labelled "Production Unit Desc".
        /// </summary>
        [PervasiveIdentifier("PPUDESC")]
        public string ProductionUnitDesc
        {
            get { return this._data.ProductionUnitDesc; }
            set 
            { 
                this._data.ProductionUnitDesc = value;
                this.OnPropertyChanged("ProductionUnitDesc");
            }
        }

        /// <summary>
        /// Starts the production-unit estimates: original, pending, approved and revised. The
        /// revised figure is stored, not computed from the other three.
        /// </summary>
        [PervasiveIdentifier("POPU")]
        public double OrigProductionUnitsEst
        {
            get { return this._data.OrigProductionUnitsEst; }
            set 
            { 
                this._data.OrigProductionUnitsEst = value;
                this.OnPropertyChanged("OrigProductionUnitsEst");
            }
        }

        /// <summary>
        /// The name and label keep the abbreviated "Pndng Prodctn".
        /// </summary>
        [PervasiveIdentifier("PPPUC")]
        public double PndngProdctnUnitChgs
        {
            get { return this._data.PndngProdctnUnitChgs; }
            set 
            { 
                this._data.PndngProdctnUnitChgs = value;
                this.OnPropertyChanged("PndngProdctnUnitChgs");
            }
        }

        /// <summary>
        /// Approved production-unit changes, kept apart from pending ones.
        /// </summary>
        [PervasiveIdentifier("PAPUC")]
        public double ApprvdProdctnUnitChgs
        {
            get { return this._data.ApprvdProdctnUnitChgs; }
            set 
            { 
                this._data.ApprvdProdctnUnitChgs = value;
                this.OnPropertyChanged("ApprvdProdctnUnitChgs");
            }
        }

        /// <summary>
        /// Stored as given. With OrigProductionUnitsEst 100 and ApprvdProdctnUnitChgs 20, it still
        /// reads its last assigned value, not 120.
        /// </summary>
        [PervasiveIdentifier("PRVPU")]
        public double RevisedProdctnUnitsEst
        {
            get { return this._data.RevisedProdctnUnitsEst; }
            set 
            { 
                this._data.RevisedProdctnUnitsEst = value;
                this.OnPropertyChanged("RevisedProdctnUnitsEst");
            }
        }

        /// <summary>
        /// Its identifier PPUIPLC does not follow the PJTD stem used by the other JTD fields, so a
        /// search by that stem will not find it.
        /// </summary>
        [PervasiveIdentifier("PPUIPLC")]
        public double JTDProductionUnits
        {
            get { return this._data.JTDProductionUnits; }
            set 
            { 
                this._data.JTDProductionUnits = value;
                this.OnPropertyChanged("JTDProductionUnits");
            }
        }

        /// <summary>
        /// Starts the period breakdown of production units, which has the same eight periods as
        /// cost.
        /// </summary>
        [PervasiveIdentifier("PYTDPU")]
        public double YTDProductionUnits
        {
            get { return this._data.YTDProductionUnits; }
            set 
            { 
                this._data.YTDProductionUnits = value;
                this.OnPropertyChanged("YTDProductionUnits");
            }
        }

        /// <summary>
        /// The QTD member of production units.
        /// </summary>
        [PervasiveIdentifier("PQTDPU")]
        public double QTDProductionUnits
        {
            get { return this._data.QTDProductionUnits; }
            set 
            { 
                this._data.QTDProductionUnits = value;
                this.OnPropertyChanged("QTDProductionUnits");
            }
        }

        /// <summary>
        /// The MTD member of production units.
        /// </summary>
        [PervasiveIdentifier("PMTDPU")]
        public double MTDProductionUnits
        {
            get { return this._data.MTDProductionUnits; }
            set 
            { 
                this._data.MTDProductionUnits = value;
                this.OnPropertyChanged("MTDProductionUnits");
            }
        }

        /// <summary>
        /// The LM member of production units.
        /// </summary>
        [PervasiveIdentifier("PLMPU")]
        public double LMProductionUnits
        {
            get { return this._data.LMProductionUnits; }
            set 
            { 
                this._data.LMProductionUnits = value;
                this.OnPropertyChanged("LMProductionUnits");
            }
        }

        /// <summary>
        /// The NM member of production units.
        /// </summary>
        [PervasiveIdentifier("PNMPU")]
        public double NMProductionUnits
        {
            get { return this._data.NMProductionUnits; }
            set 
            { 
                this._data.NMProductionUnits = value;
                this.OnPropertyChanged("NMProductionUnits");
            }
        }

        /// <summary>
        /// Tagged PPTDPU, following the PPTD rule for WTD identifiers.
        /// </summary>
        [PervasiveIdentifier("PPTDPU")]
        public double WTDProductionUnits
        {
            get { return this._data.WTDProductionUnits; }
            set 
            { 
                this._data.WTDProductionUnits = value;
                this.OnPropertyChanged("WTDProductionUnits");
            }
        }

        /// <summary>
        /// Tagged PLPPU, following the PLP rule for LW identifiers.
        /// </summary>
        [PervasiveIdentifier("PLPPU")]
        public double LWProductionUnits
        {
            get { return this._data.LWProductionUnits; }
            set 
            { 
                this._data.LWProductionUnits = value;
                this.OnPropertyChanged("LWProductionUnits");
            }
        }

        /// <summary>
        /// Independent of JTDProductionUnits; reporting units means setting this and its date
        /// separately.
        /// </summary>
        [PervasiveIdentifier("PLRPU")]
        public double LastReportedPrdctnUnts
        {
            get { return this._data.LastReportedPrdctnUnts; }
            set 
            { 
                this._data.LastReportedPrdctnUnts = value;
                this.OnPropertyChanged("LastReportedPrdctnUnts");
            }
        }

        /// <summary>
        /// Nullable, null until assigned; setting LastReportedPrdctnUnts does not stamp this date.
        /// </summary>
        [PervasiveIdentifier("PDLRPU")]
        public DateTime? DateLastRptdPrdctnUts
        {
            get { return this._data.DateLastRptdPrdctnUts; }
            set 
            { 
                this._data.DateLastRptdPrdctnUts = value;
                this.OnPropertyChanged("DateLastRptdPrdctnUts");
            }
        }

        /// <summary>
        /// The identifiers PFAMT1 to PFAMT6 are numbered across this property and the next five, so
        /// the identifier number, not the property name, places StoredMaterial first.
        /// </summary>
        [PervasiveIdentifier("PFAMT1")]
        public double StoredMaterial
        {
            get { return this._data.StoredMaterial; }
            set 
            { 
                this._data.StoredMaterial = value;
                this.OnPropertyChanged("StoredMaterial");
            }
        }

        /// <summary>
        /// Stored independently: no code here computes it from JTDCost plus CostToComp.
        /// </summary>
        [PervasiveIdentifier("PFAMT2")]
        public double CostAtComp
        {
            get { return this._data.CostAtComp; }
            set 
            { 
                this._data.CostAtComp = value;
                this.OnPropertyChanged("CostAtComp");
            }
        }

        /// <summary>
        /// Tagged PFAMT3; setting it does not adjust CostAtComp.
        /// </summary>
        [PervasiveIdentifier("PFAMT3")]
        public double CostToComp
        {
            get { return this._data.CostToComp; }
            set 
            { 
                this._data.CostToComp = value;
                this.OnPropertyChanged("CostToComp");
            }
        }

        /// <summary>
        /// Tagged PFAMT4; a double, so fractional hours are kept.
        /// </summary>
        [PervasiveIdentifier("PFAMT4")]
        public double LabHrsToComp
        {
            get { return this._data.LabHrsToComp; }
            set 
            { 
                this._data.LabHrsToComp = value;
                this.OnPropertyChanged("LabHrsToComp");
            }
        }

        /// <summary>
        /// The digit in the name matches the identifier's digit, 5, continuing the PFAMT numbering.
        /// </summary>
        [PervasiveIdentifier("PFAMT5")]
        public double MscCCAmt5
        {
            get { return this._data.MscCCAmt5; }
            set 
            { 
                this._data.MscCCAmt5 = value;
                this.OnPropertyChanged("MscCCAmt5");
            }
        }

        /// <summary>
        /// The last PFAMT slot, number 6.
        /// </summary>
        [PervasiveIdentifier("PFAMT6")]
        public double MscCCAmt6
        {
            get { return this._data.MscCCAmt6; }
            set 
            { 
                this._data.MscCCAmt6 = value;
                this.OnPropertyChanged("MscCCAmt6");
            }
        }

        /// <summary>
        /// Starts a second numbered set tagged PCFAM1 to PCFAM4, whose numbers match the property
        /// names.
        /// </summary>
        [PervasiveIdentifier("PCFAM1")]
        public double MscCatAmt1
        {
            get { return this._data.MscCatAmt1; }
            set 
            { 
                this._data.MscCatAmt1 = value;
                this.OnPropertyChanged("MscCatAmt1");
            }
        }

        /// <summary>
        /// Tagged PCFAM2.
        /// </summary>
        [PervasiveIdentifier("PCFAM2")]
        public double MscCatAmt2
        {
            get { return this._data.MscCatAmt2; }
            set 
            { 
                this._data.MscCatAmt2 = value;
                this.OnPropertyChanged("MscCatAmt2");
            }
        }

        /// <summary>
        /// Tagged PCFAM3.
        /// </summary>
        [PervasiveIdentifier("PCFAM3")]
        public double MscCatAmt3
        {
            get { return this._data.MscCatAmt3; }
            set 
            { 
                this._data.MscCatAmt3 = value;
                this.OnPropertyChanged("MscCatAmt3");
            }
        }

        /// <summary>
        /// Tagged PCFAM4, the last of this set.
        /// </summary>
        [PervasiveIdentifier("PCFAM4")]
        public double MscCatAmt4
        {
            get { return this._data.MscCatAmt4; }
            set 
            { 
                this._data.MscCatAmt4 = value;
                this.OnPropertyChanged("MscCatAmt4");
            }
        }

        /// <summary>
        /// Starts the six custom totals tagged PFRMT1 to PFRMT6. Nothing here computes them; each
        /// holds whatever was assigned.
        /// </summary>
        [PervasiveIdentifier("PFRMT1")]
        public double CustomTotal1Total
        {
            get { return this._data.CustomTotal1Total; }
            set 
            { 
                this._data.CustomTotal1Total = value;
                this.OnPropertyChanged("CustomTotal1Total");
            }
        }

        /// <summary>
        /// Tagged PFRMT2.
        /// </summary>
        [PervasiveIdentifier("PFRMT2")]
        public double CustomTotal2Total
        {
            get { return this._data.CustomTotal2Total; }
            set 
            { 
                this._data.CustomTotal2Total = value;
                this.OnPropertyChanged("CustomTotal2Total");
            }
        }

        /// <summary>
        /// Tagged PFRMT3.
        /// </summary>
        [PervasiveIdentifier("PFRMT3")]
        public double CustomTotal3Total
        {
            get { return this._data.CustomTotal3Total; }
            set 
            { 
                this._data.CustomTotal3Total = value;
                this.OnPropertyChanged("CustomTotal3Total");
            }
        }

        /// <summary>
        /// Tagged PFRMT4.
        /// </summary>
        [PervasiveIdentifier("PFRMT4")]
        public double CustomTotal4Total
        {
            get { return this._data.CustomTotal4Total; }
            set 
            { 
                this._data.CustomTotal4Total = value;
                this.OnPropertyChanged("CustomTotal4Total");
            }
        }

        /// <summary>
        /// Tagged PFRMT5.
        /// </summary>
        [PervasiveIdentifier("PFRMT5")]
        public double CustomTotal5Total
        {
            get { return this._data.CustomTotal5Total; }
            set 
            { 
                this._data.CustomTotal5Total = value;
                this.OnPropertyChanged("CustomTotal5Total");
            }
        }

        /// <summary>
        /// Tagged PFRMT6, the last custom total.
        /// </summary>
        [PervasiveIdentifier("PFRMT6")]
        public double CustomTotal6Total
        {
            get { return this._data.CustomTotal6Total; }
            set 
            { 
                this._data.CustomTotal6Total = value;
                this.OnPropertyChanged("CustomTotal6Total");
            }
        }

        /// <summary>
        /// Has no entry in PropertyDescriptionMappingDictionary, so GetHumanReadableDescription
        /// returns null for it.
        /// </summary>
        [PervasiveIdentifier("POSTAMP")]
        public string OperatorStamp
        {
            get { return this._data.OperatorStamp; }
            set 
            { 
                this._data.OperatorStamp = value;
                this.OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// Overrides the base member. Unlike the other dates, it is a non-nullable DateTime, so a
        /// new instance reads DateTime.MinValue rather than null, and it also has no entry in the
        /// description table.
        /// </summary>
        [PervasiveIdentifier("PDSTAMP")]
        public override DateTime DateTimeStamp
        {
            get { return this._data.DateTimeStamp; }
            set 
            { 
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// A string stored as given; the table labels it "Row ID".
        /// </summary>
        [PervasiveIdentifier("PRWID")]
        public string RowID
        {
            get { return this._data.RowID; }
            set 
            { 
                this._data.RowID = value;
                this.OnPropertyChanged("RowID");
            }
        }

        /// <summary>
        /// A string, not a number, so nothing here increments or compares it; it is labelled "Row
        /// Version".
        /// </summary>
        [PervasiveIdentifier("PRWVR")]
        public string RowVersion
        {
            get { return this._data.RowVersion; }
            set 
            { 
                this._data.RowVersion = value;
                this.OnPropertyChanged("RowVersion");
            }
        }
        /// <summary>
        /// Holds every value behind the properties. The fields are internal but the struct is
        /// private, so only JCMCostCode can reach them. Field names repeat the property names one
        /// for one, so a new property needs a field here, a setter with a matching notification
        /// string and, if it should have a label, a table entry.
        /// </summary>
        private struct JCMCostCodeData
        {
            /// <summary>
            /// The three key fields come first; PrimaryKey reads and writes exactly these through
            /// the Job, Extra and CostCode properties.
            /// </summary>
            internal string Job;
            internal string Extra;
            internal string CostCode;
            internal string Description;
            /// <summary>
            /// Bool fields start false.
            /// </summary>
            internal bool GroupCostCode;
            /// <summary>
            /// Short fields start at 0.
            /// </summary>
            internal short Status;
            /// <summary>
            /// DateTime? fields start null, which the nullable properties return as no date.
            /// </summary>
            internal DateTime? EstimatedStartDate;
            internal DateTime? EstimatedCompDate;
            internal DateTime? RevisedStartDate;
            internal DateTime? RevisedCompDate;
            internal DateTime? ActualStartDate;
            internal DateTime? ActualCompleteDate;
            internal DateTime? LastCostUpdate;
            internal bool UseEmplWorkStateLocal;
            internal short AccumulateAs;
            internal string CostUnitDescription;
            internal string CostAccount;
            internal string OverheadTable;
            internal string BillingItemMemo;
            internal bool BoughtOut;
            /// <summary>
            /// Double fields start at 0.0.
            /// </summary>
            internal double OrigScheduledValue;
            internal double PotentialSchdldValChgs;
            internal double SubmittedSchdldValChgs;
            internal double VerblOkySchdldValChgs;
            internal double JTDAprvdSchdValueChgs;
            internal double RevisedScheduledValue;
            internal double YTDAprvdSchdValueChgs;
            internal double QTDAprvdSchdValueChgs;
            internal double MTDAprvdSchdValueChgs;
            internal double LMAprvdSchdValueChgs;
            internal double NMAprvdSchdValueChgs;
            /// <summary>
            /// String fields start null, not empty, so callers comparing with "" will not match a
            /// new instance.
            /// </summary>
            internal string Contract;
            internal string Item;
            internal bool SendCosttoBillings;
            internal string ExemptStatus;
            internal double JTDWorkBilled;
            internal double YTDWorkBilled;
            internal double QTDWorkBilled;
            internal double MTDWorkBilled;
            internal double LMWorkBilled;
            internal double NMWorkBilled;
            internal double JTDRetainageHeld;
            internal double YTDRetainageHeld;
            internal double QTDRetainageHeld;
            internal double MTDRetainageHeld;
            internal double LMRetainageHeld;
            internal double NMRetainageHeld;
            internal double OriginalEstimate;
            internal double PendingEstimateChanges;
            internal double JTDAprvdEstimateChgs;
            internal double TotalEstimate;
            internal double YTDAprvdEstimateChgs;
            internal double QTDAprvdEstimateChgs;
            internal double MTDAprvdEstimateChgs;
            internal double LMAprvdEstimateChgs;
            internal double NMAprvdEstimateChgs;
            internal double OriginalEstimateUnits;
            internal double PendingEstUnitChanges;
            internal double ApprovedEstUnitChanges;
            internal double TotalEstimateUnits;
            internal double OriginalCommitment;
            internal double PendingCommitmentChangs;
            internal double ApprovedCommitmentChngs;
            internal double RevisedCommitment;
            internal double CommitmentInvoiced;
            internal double JTDCost;
            internal double YTDCost;
            internal double QTDCost;
            internal double MTDCost;
            internal double LMCost;
            internal double NMCost;
            internal double WTDCost;
            internal double LWCost;
            internal double TaxonJTDCost;
            internal double TaxonYTDCost;
            internal double TaxonQTDCost;
            internal double TaxonMTDCost;
            internal double TaxonLMCost;
            internal double TaxonNMCost;
            internal double TaxonWTDCost;
            internal double TaxonLWCost;
            internal double JTDUnits;
            internal double YTDUnits;
            internal double QTDUnits;
            internal double MTDUnits;
            internal double LMUnits;
            internal double NMUnits;
            internal double WTDUnits;
            internal double LWUnits;
            internal double JTDDollarsPaid;
            internal double YTDDollarsPaid;
            internal double QTDDollarsPaid;
            internal double MTDDollarsPaid;
            internal double LMDollarsPaid;
            internal double NMDollarsPaid;
            internal double WTDDollarsPaid;
            internal double LWDollarsPaid;
            internal double TaxonJTDDollarsPaid;
            internal double TaxonYTDDollarsPaid;
            internal double TaxonQTDDollarsPaid;
            internal double TaxonMTDDollarsPaid;
            internal double TaxonLMDollarsPaid;
            internal double TaxonNMDollarsPaid;
            internal double TaxonWTDDollarsPd;
            internal double TaxonLWDollarsPaid;
            internal double TotalLaborEstimate;
            internal double TotalLaborUnitsEst;
            internal double TotalMaterialEstimate;
            internal double TotalSubcontractEst;
            internal double TotalEquipmentEstimate;
            internal double TotalEquipmentUnitsEst;
            internal double TotalOverheadEst;
            internal double TotalOtherEstimate;
            internal double TotalLaborCommitment;
            internal double TotalMaterialCommitment;
            internal double TotalSubCommitment;
            internal double TotalEquipmentCommitmnt;
            internal double TotalOverheadCommitment;
            internal double TotalOtherCommitment;
            internal double CommitmentInvoicdLabr;
            internal double CommitmentInvcedMatrl;
            internal double CommitmentInvoicedSub;
            internal double CommitmentInvcdEqpmnt;
            internal double CommitmentInvcedOvrhd;
            internal double CommitmentInvoicdOthr;
            internal double JTDLaborCost;
            internal double JTDLaborUnits;
            internal double JTDMaterialCost;
            internal double JTDSubcontractCost;
            internal double JTDEquipmentCost;
            internal double JTDEquipmentUnits;
            internal double JTDOverheadCost;
            internal double JTDOtherCost;
            internal double MTDLaborCost;
            internal double MTDLaborUnits;
            internal double MTDMaterialCost;
            internal double MTDSubcontractCost;
            internal double MTDEquipmentCost;
            internal double MTDEquipmentUnits;
            internal double MTDOverheadCost;
            internal double MTDOtherCost;
            internal double LMLaborCost;
            internal double LMLaborUnits;
            internal double LMMaterialCost;
            internal double LMSubcontractCost;
            internal double LMEquipmentCost;
            internal double LMEquipmentUnits;
            internal double LMOverheadCost;
            internal double LMOtherCost;
            internal double NMLaborCost;
            internal double NMLaborUnits;
            internal double NMMaterialCost;
            internal double NMSubcontractCost;
            internal double NMEquipmentCost;
            internal double NMEquipmentUnits;
            internal double NMOverheadCost;
            internal double NMOtherCost;
            internal double WTDLaborCost;
            internal double WTDLaborUnits;
            internal double WTDEquipmentCost;
            internal double WTDEquipmentUnits;
            internal double JTDLaborDollarsPaid;
            internal double JTDMatDollarsPaid;
            internal double JTDSubDollarsPaid;
            internal double JTDEquipmentDollarsPd;
            internal double JTDOverheadDollarsPaid;
            internal double JTDOtherDollarsPaid;
            /// <summary>
            /// Starts at 0.0 like the other doubles, with no range applied.
            /// </summary>
            internal double PercentComplete;
            internal DateTime? DatePctCompleteEntered;
            internal double PreviousPercentComplete;
            internal string ProductionUnitDesc;
            internal double OrigProductionUnitsEst;
            internal double PndngProdctnUnitChgs;
            internal double ApprvdProdctnUnitChgs;
            internal double RevisedProdctnUnitsEst;
            internal double JTDProductionUnits;
            internal double YTDProductionUnits;
            internal double QTDProductionUnits;
            internal double MTDProductionUnits;
            internal double LMProductionUnits;
            internal double NMProductionUnits;
            internal double WTDProductionUnits;
            internal double LWProductionUnits;
            internal double LastReportedPrdctnUnts;
            internal DateTime? DateLastRptdPrdctnUts;
            internal double StoredMaterial;
            internal double CostAtComp;
            internal double CostToComp;
            internal double LabHrsToComp;
            internal double MscCCAmt5;
            internal double MscCCAmt6;
            internal double MscCatAmt1;
            internal double MscCatAmt2;
            internal double MscCatAmt3;
            internal double MscCatAmt4;
            internal double CustomTotal1Total;
            internal double CustomTotal2Total;
            internal double CustomTotal3Total;
            internal double CustomTotal4Total;
            internal double CustomTotal5Total;
            internal double CustomTotal6Total;
            internal string OperatorStamp;
            /// <summary>
            /// The only non-nullable DateTime field; default(DateTime) is DateTime.MinValue.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string RowID;
            /// <summary>
            /// The last field, matching the last property declared above.
            /// </summary>
            internal string RowVersion;
        }

        /// <summary>
        /// Does nothing beyond the base constructor, so every property starts at its type default
        /// and no PropertyChanged event is raised during construction.
        /// </summary>
        public JCMCostCode()
        {
        }

        /// <summary>
        /// Maps property names to display labels for GetHumanReadableDescription. Most labels split
        /// the name at capitals and keep abbreviations; "Taxon" becomes "Tax on", and the
        /// invoiced-commitment entries insert " - ". Static readonly fixes only the reference, so
        /// any code can still add, change or remove entries, and every later lookup sees that
        /// change. A duplicate key in this initializer would throw ArgumentException during type
        /// initialization, surfacing as TypeInitializationException the first time the type is
        /// used.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Job", "Job" },
            { "Extra", "Extra" },
            { "CostCode", "Cost Code" },
            { "Description", "Description" },
            { "GroupCostCode", "Group Cost Code" },
            { "Status", "Status" },
            { "EstimatedStartDate", "Estimated Start Date" },
            { "EstimatedCompDate", "Estimated Comp Date" },
            { "RevisedStartDate", "Revised Start Date" },
            { "RevisedCompDate", "Revised Comp Date" },
            { "ActualStartDate", "Actual Start Date" },
            { "ActualCompleteDate", "Actual Complete Date" },
            { "LastCostUpdate", "Last Cost Update" },
            { "UseEmplWorkStateLocal", "Use Empl Work State/Local" },
            { "AccumulateAs", "Accumulate As" },
            { "CostUnitDescription", "Cost Unit Description" },
            { "CostAccount", "Cost Account" },
            { "OverheadTable", "Overhead Table" },
            { "BillingItemMemo", "Billing Item Memo" },
            { "BoughtOut", "Bought Out" },
            { "OrigScheduledValue", "Orig Scheduled Value" },
            { "PotentialSchdldValChgs", "Potential Schdld Val Chgs" },
            { "SubmittedSchdldValChgs", "Submitted Schdld Val Chgs" },
            { "VerblOkySchdldValChgs", "Verbl Oky Schdld Val Chgs" },
            { "JTDAprvdSchdValueChgs", "JTD Aprvd Schd Value Chgs" },
            { "RevisedScheduledValue", "Revised Scheduled Value" },
            { "YTDAprvdSchdValueChgs", "YTD Aprvd Schd Value Chgs" },
            { "QTDAprvdSchdValueChgs", "QTD Aprvd Schd Value Chgs" },
            { "MTDAprvdSchdValueChgs", "MTD Aprvd Schd Value Chgs" },
            { "LMAprvdSchdValueChgs", "LM Aprvd Schd Value Chgs" },
            { "NMAprvdSchdValueChgs", "NM Aprvd Schd Value Chgs" },
            { "Contract", "Contract" },
            { "Item", "Item" },
            { "SendCosttoBillings", "Send Cost to Billings" },
            { "ExemptStatus", "Exempt Status" },
            { "JTDWorkBilled", "JTD Work Billed" },
            { "YTDWorkBilled", "YTD Work Billed" },
            { "QTDWorkBilled", "QTD Work Billed" },
            { "MTDWorkBilled", "MTD Work Billed" },
            { "LMWorkBilled", "LM Work Billed" },
            { "NMWorkBilled", "NM Work Billed" },
            { "JTDRetainageHeld", "JTD Retainage Held" },
            { "YTDRetainageHeld", "YTD Retainage Held" },
            { "QTDRetainageHeld", "QTD Retainage Held" },
            { "MTDRetainageHeld", "MTD Retainage Held" },
            { "LMRetainageHeld", "LM Retainage Held" },
            { "NMRetainageHeld", "NM Retainage Held" },
            { "OriginalEstimate", "Original Estimate" },
            { "PendingEstimateChanges", "Pending Estimate Changes" },
            { "JTDAprvdEstimateChgs", "JTD Aprvd Estimate Chgs" },
            { "TotalEstimate", "Total Estimate" },
            { "YTDAprvdEstimateChgs", "YTD Aprvd Estimate Chgs" },
            { "QTDAprvdEstimateChgs", "QTD Aprvd Estimate Chgs" },
            { "MTDAprvdEstimateChgs", "MTD Aprvd Estimate Chgs" },
            { "LMAprvdEstimateChgs", "LM Aprvd Estimate Chgs" },
            { "NMAprvdEstimateChgs", "NM Aprvd Estimate Chgs" },
            { "OriginalEstimateUnits", "Original Estimate Units" },
            { "PendingEstUnitChanges", "Pending Est Unit Changes" },
            { "ApprovedEstUnitChanges", "Approved Est Unit Changes" },
            { "TotalEstimateUnits", "Total Estimate Units" },
            { "OriginalCommitment", "Original Commitment" },
            { "PendingCommitmentChangs", "Pending Commitment Changs" },
            { "ApprovedCommitmentChngs", "Approved Commitment Chngs" },
            { "RevisedCommitment", "Revised Commitment" },
            { "CommitmentInvoiced", "Commitment Invoiced" },
            { "JTDCost", "JTD Cost" },
            { "YTDCost", "YTD Cost" },
            { "QTDCost", "QTD Cost" },
            { "MTDCost", "MTD Cost" },
            { "LMCost", "LM Cost" },
            { "NMCost", "NM Cost" },
            { "WTDCost", "WTD Cost" },
            { "LWCost", "LW Cost" },
            { "TaxonJTDCost", "Tax on JTD Cost" },
            { "TaxonYTDCost", "Tax on YTD Cost" },
            { "TaxonQTDCost", "Tax on QTD Cost" },
            { "TaxonMTDCost", "Tax on MTD Cost" },
            { "TaxonLMCost", "Tax on LM Cost" },
            { "TaxonNMCost", "Tax on NM Cost" },
            { "TaxonWTDCost", "Tax on WTD Cost" },
            { "TaxonLWCost", "Tax on LW Cost" },
            { "JTDUnits", "JTD Units" },
            { "YTDUnits", "YTD Units" },
            { "QTDUnits", "QTD Units" },
            { "MTDUnits", "MTD Units" },
            { "LMUnits", "LM Units" },
            { "NMUnits", "NM Units" },
            { "WTDUnits", "WTD Units" },
            { "LWUnits", "LW Units" },
            { "JTDDollarsPaid", "JTD Dollars Paid" },
            { "YTDDollarsPaid", "YTD Dollars Paid" },
            { "QTDDollarsPaid", "QTD Dollars Paid" },
            { "MTDDollarsPaid", "MTD Dollars Paid" },
            { "LMDollarsPaid", "LM Dollars Paid" },
            { "NMDollarsPaid", "NM Dollars Paid" },
            { "WTDDollarsPaid", "WTD Dollars Paid" },
            { "LWDollarsPaid", "LW Dollars Paid" },
            { "TaxonJTDDollarsPaid", "Tax on JTD Dollars Paid" },
            { "TaxonYTDDollarsPaid", "Tax on YTD Dollars Paid" },
            { "TaxonQTDDollarsPaid", "Tax on QTD Dollars Paid" },
            { "TaxonMTDDollarsPaid", "Tax on MTD Dollars Paid" },
            { "TaxonLMDollarsPaid", "Tax on LM Dollars Paid" },
            { "TaxonNMDollarsPaid", "Tax on NM Dollars Paid" },
            { "TaxonWTDDollarsPd", "Tax on WTD Dollars Pd" },
            { "TaxonLWDollarsPaid", "Tax on LW Dollars Paid" },
            { "TotalLaborEstimate", "Total Labor Estimate" },
            { "TotalLaborUnitsEst", "Total Labor Units Est" },
            { "TotalMaterialEstimate", "Total Material Estimate" },
            { "TotalSubcontractEst", "Total Subcontract Est" },
            { "TotalEquipmentEstimate", "Total Equipment Estimate" },
            { "TotalEquipmentUnitsEst", "Total Equipment Units Est" },
            { "TotalOverheadEst", "Total Overhead Est" },
            { "TotalOtherEstimate", "Total Other Estimate" },
            { "TotalLaborCommitment", "Total Labor Commitment" },
            { "TotalMaterialCommitment", "Total Material Commitment" },
            { "TotalSubCommitment", "Total Sub Commitment" },
            { "TotalEquipmentCommitmnt", "Total Equipment Commitmnt" },
            { "TotalOverheadCommitment", "Total Overhead Commitment" },
            { "TotalOtherCommitment", "Total Other Commitment" },
            { "CommitmentInvoicdLabr", "Commitment Invoicd - Labr" },
            { "CommitmentInvcedMatrl", "Commitment Invced - Matrl" },
            { "CommitmentInvoicedSub", "Commitment Invoiced - Sub" },
            { "CommitmentInvcdEqpmnt", "Commitment Invcd - Eqpmnt" },
            { "CommitmentInvcedOvrhd", "Commitment Invced - Ovrhd" },
            { "CommitmentInvoicdOthr", "Commitment Invoicd - Othr" },
            { "JTDLaborCost", "JTD Labor Cost" },
            { "JTDLaborUnits", "JTD Labor Units" },
            { "JTDMaterialCost", "JTD Material Cost" },
            { "JTDSubcontractCost", "JTD Subcontract Cost" },
            { "JTDEquipmentCost", "JTD Equipment Cost" },
            { "JTDEquipmentUnits", "JTD Equipment Units" },
            { "JTDOverheadCost", "JTD Overhead Cost" },
            { "JTDOtherCost", "JTD Other Cost" },
            { "MTDLaborCost", "MTD Labor Cost" },
            { "MTDLaborUnits", "MTD Labor Units" },
            { "MTDMaterialCost", "MTD Material Cost" },
            { "MTDSubcontractCost", "MTD Subcontract Cost" },
            { "MTDEquipmentCost", "MTD Equipment Cost" },
            { "MTDEquipmentUnits", "MTD Equipment Units" },
            { "MTDOverheadCost", "MTD Overhead Cost" },
            { "MTDOtherCost", "MTD Other Cost" },
            { "LMLaborCost", "LM Labor Cost" },
            { "LMLaborUnits", "LM Labor Units" },
            { "LMMaterialCost", "LM Material Cost" },
            { "LMSubcontractCost", "LM Subcontract Cost" },
            { "LMEquipmentCost", "LM Equipment Cost" },
            { "LMEquipmentUnits", "LM Equipment Units" },
            { "LMOverheadCost", "LM Overhead Cost" },
            { "LMOtherCost", "LM Other Cost" },
            { "NMLaborCost", "NM Labor Cost" },
            { "NMLaborUnits", "NM Labor Units" },
            { "NMMaterialCost", "NM Material Cost" },
            { "NMSubcontractCost", "NM Subcontract Cost" },
            { "NMEquipmentCost", "NM Equipment Cost" },
            { "NMEquipmentUnits", "NM Equipment Units" },
            { "NMOverheadCost", "NM Overhead Cost" },
            { "NMOtherCost", "NM Other Cost" },
            { "WTDLaborCost", "WTD Labor Cost" },
            { "WTDLaborUnits", "WTD Labor Units" },
            { "WTDEquipmentCost", "WTD Equipment Cost" },
            { "WTDEquipmentUnits", "WTD Equipment Units" },
            { "JTDLaborDollarsPaid", "JTD Labor Dollars Paid" },
            { "JTDMatDollarsPaid", "JTD Mat Dollars Paid" },
            { "JTDSubDollarsPaid", "JTD Sub Dollars Paid" },
            { "JTDEquipmentDollarsPd", "JTD Equipment Dollars Pd" },
            { "JTDOverheadDollarsPaid", "JTD Overhead Dollars Paid" },
            { "JTDOtherDollarsPaid", "JTD Other Dollars Paid" },
            { "PercentComplete", "Percent Complete" },
            { "DatePctCompleteEntered", "Date Pct Complete Entered" },
            { "PreviousPercentComplete", "Previous Percent Complete" },
            { "ProductionUnitDesc", "Production Unit Desc" },
            { "OrigProductionUnitsEst", "Orig Production Units Est" },
            { "PndngProdctnUnitChgs", "Pndng Prodctn Unit Chgs" },
            { "ApprvdProdctnUnitChgs", "Apprvd Prodctn Unit Chgs" },
            { "RevisedProdctnUnitsEst", "Revised Prodctn Units Est" },
            { "JTDProductionUnits", "JTD Production Units" },
            { "YTDProductionUnits", "YTD Production Units" },
            { "QTDProductionUnits", "QTD Production Units" },
            { "MTDProductionUnits", "MTD Production Units" },
            { "LMProductionUnits", "LM Production Units" },
            { "NMProductionUnits", "NM Production Units" },
            { "WTDProductionUnits", "WTD Production Units" },
            { "LWProductionUnits", "LW Production Units" },
            { "LastReportedPrdctnUnts", "Last Reported Prdctn Unts" },
            { "DateLastRptdPrdctnUts", "Date Last Rptd Prdctn Uts" },
            { "StoredMaterial", "Stored Material" },
            { "CostAtComp", "Cost At Comp" },
            { "CostToComp", "Cost To Comp" },
            { "LabHrsToComp", "Lab Hrs To Comp" },
            { "MscCCAmt5", "Msc CC Amt 5" },
            { "MscCCAmt6", "Msc CC Amt 6" },
            { "MscCatAmt1", "Msc Cat Amt 1" },
            { "MscCatAmt2", "Msc Cat Amt 2" },
            { "MscCatAmt3", "Msc Cat Amt 3" },
            { "MscCatAmt4", "Msc Cat Amt 4" },
            { "CustomTotal1Total", "Custom Total 1 Total" },
            { "CustomTotal2Total", "Custom Total 2 Total" },
            { "CustomTotal3Total", "Custom Total 3 Total" },
            { "CustomTotal4Total", "Custom Total 4 Total" },
            { "CustomTotal5Total", "Custom Total 5 Total" },
            { "CustomTotal6Total", "Custom Total 6 Total" },
            { "RowID", "Row ID" },
            { "RowVersion", "Row Version" }
        };
    }
}
