/*
 * Exposes a job's extras figures (adjustments, billing balance, estimates, commitments, costs,
 * tax, dollars paid and per-category breakdowns) as Double properties. Each property reads and
 * writes straight through to a matching member of the entity's _data record. Each getter returns
 * that member unchanged. Each setter stores the new value first and then calls OnPropertyChanged
 * with the property's own name, so listeners are notified only after the value is in place. Every
 * property carries a PervasiveIdentifier attribute with its own string. No property computes,
 * validates or updates another, so totals and their parts agree only if callers set them together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Sage.Data.CRE;
using Newtonsoft.Json.Linq;

namespace VelreLor.AccountingCore.Entities
{
    public partial class JCMJob : EntityBase<JCMJobKey>
    {
        /// <summary>
        /// The property keeps no copy of its own; _data.Extras_MTD_Adjustment is the only store.
        /// Any code that writes that member directly changes what this getter returns, and no
        /// notification is raised.
        /// </summary>
        [PervasiveIdentifier("JXMTDAD")]
        public Double Extras_MTD_Adjustment
        {
            // The getter only returns the stored value. It has no side effects and raises no
            // event, so reading it inside a PropertyChanged handler cannot set off further
            // notifications.
            get
            {
                return this._data.Extras_MTD_Adjustment;
            }
            // The assignment runs before OnPropertyChanged, so a handler that reads
            // Extras_MTD_Adjustment back sees the new value. With the two lines swapped, listeners
            // would read the old one.
            set
            {
                this._data.Extras_MTD_Adjustment = value;
                // The setter does not compare old and new values. Assigning 12.5 over a stored
                // 12.5 still calls OnPropertyChanged, so listeners must tolerate notifications
                // that change nothing.
                OnPropertyChanged("Extras_MTD_Adjustment");
            }
        }

        /// <summary>
        /// The attribute string is separate from the property name. Renaming Extras_LM_Adjustment
        /// leaves "JXLMAD" attached unchanged, while the _data member and the notification literal
        /// must each be edited by hand.
        /// </summary>
        [PervasiveIdentifier("JXLMAD")]
        public Double Extras_LM_Adjustment
        {
            get
            {
                return this._data.Extras_LM_Adjustment;
            }
            set
            {
                this._data.Extras_LM_Adjustment = value;
                // The compiler does not check this literal. If it drifted from
                // Extras_LM_Adjustment, the value would still be stored, but listeners matching on
                // the property name would never see the change.
                OnPropertyChanged("Extras_LM_Adjustment");
            }
        }

        /// <summary>
        /// Setting one adjustment leaves the other two untouched, because nothing links the MTD, LM
        /// and NM adjustments. Moving 100 from one to another takes two separate sets, and each
        /// raises its own notification.
        /// </summary>
        [PervasiveIdentifier("JXNMAD")]
        public Double Extras_NM_Adjustment
        {
            get
            {
                return this._data.Extras_NM_Adjustment;
            }
            set
            {
                // Double accepts negatives, NaN and infinity, and the setter stores them without
                // any range check; for example, -250.0 is kept as -250.0.
                this._data.Extras_NM_Adjustment = value;
                OnPropertyChanged("Extras_NM_Adjustment");
            }
        }

        /// <summary>
        /// Extras_Billing_Balance is never recalculated from the cost, estimate or paid figures in
        /// this class. It changes only when this setter is called.
        /// </summary>
        [PervasiveIdentifier("JXBLBAL")]
        public Double Extras_Billing_Balance
        {
            get
            {
                return this._data.Extras_Billing_Balance;
            }
            set
            {
                // The field is a binary Double, so decimal amounts may not add exactly. Storing
                // 0.1 + 0.2 here reads back as 0.30000000000000004, so code comparing sums of
                // these figures needs a tolerance.
                this._data.Extras_Billing_Balance = value;
                OnPropertyChanged("Extras_Billing_Balance");
            }
        }

        /// <summary>
        /// The estimate figures are independent fields. Setting Extras_Original_Estimate from 100
        /// to 150 leaves Extras_Total_Estimate at whatever it held, so a caller that changes a part
        /// must also set the total.
        /// </summary>
        [PervasiveIdentifier("JOXEST")]
        public Double Extras_Original_Estimate
        {
            get
            {
                return this._data.Extras_Original_Estimate;
            }
            set
            {
                this._data.Extras_Original_Estimate = value;
                OnPropertyChanged("Extras_Original_Estimate");
            }
        }

        /// <summary>
        /// Pending estimate changes are stored apart from approved ones. Moving an amount from
        /// pending to approved takes two writes, and between them a listener can see the amount in
        /// both fields or in neither.
        /// </summary>
        [PervasiveIdentifier("JPXEST")]
        public Double Extras_Pndng_Estimate_Chgs
        {
            get
            {
                return this._data.Extras_Pndng_Estimate_Chgs;
            }
            set
            {
                this._data.Extras_Pndng_Estimate_Chgs = value;
                OnPropertyChanged("Extras_Pndng_Estimate_Chgs");
            }
        }

        /// <summary>
        /// The JTD approved figure is not summed from the YTD, QTD, MTD, LM or NM approved figures
        /// further down. Each is written only through its own setter.
        /// </summary>
        [PervasiveIdentifier("JAXEST")]
        public Double Extras_JTD_Aprvd_Est_Chgs
        {
            get
            {
                return this._data.Extras_JTD_Aprvd_Est_Chgs;
            }
            set
            {
                this._data.Extras_JTD_Aprvd_Est_Chgs = value;
                OnPropertyChanged("Extras_JTD_Aprvd_Est_Chgs");
            }
        }

        /// <summary>
        /// Extras_Total_Estimate is stored, not derived. Its getter returns the last value set,
        /// even when the original and approved figures now add up to something else.
        /// </summary>
        [PervasiveIdentifier("JTXEST")]
        public Double Extras_Total_Estimate
        {
            get
            {
                return this._data.Extras_Total_Estimate;
            }
            set
            {
                this._data.Extras_Total_Estimate = value;
                // Only Extras_Total_Estimate is announced here. No other property is notified,
                // because no property in this class reads another.
                OnPropertyChanged("Extras_Total_Estimate");
            }
        }

        /// <summary>
        /// The approved-change figures keyed YTD, QTD, MTD, LM and NM share this pass-through
        /// shape, each with its own _data member and its own attribute string.
        /// </summary>
        [PervasiveIdentifier("JAXYTDE")]
        public Double Extras_YTD_Aprvd_Est_Chgs
        {
            get
            {
                return this._data.Extras_YTD_Aprvd_Est_Chgs;
            }
            set
            {
                this._data.Extras_YTD_Aprvd_Est_Chgs = value;
                OnPropertyChanged("Extras_YTD_Aprvd_Est_Chgs");
            }
        }

        /// <summary>
        /// Writing the QTD approved figure does not touch the YTD figure above it or the MTD figure
        /// below it. Any carry-over between these periods is up to the caller.
        /// </summary>
        [PervasiveIdentifier("JAXQTDE")]
        public Double Extras_QTD_Aprvd_Est_Chgs
        {
            get
            {
                return this._data.Extras_QTD_Aprvd_Est_Chgs;
            }
            set
            {
                this._data.Extras_QTD_Aprvd_Est_Chgs = value;
                OnPropertyChanged("Extras_QTD_Aprvd_Est_Chgs");
            }
        }

        /// <summary>
        /// Each setter announces only its own name. A listener that reacts to the MTD approved
        /// figure learns nothing when a sibling period changes.
        /// </summary>
        [PervasiveIdentifier("JAXMTDE")]
        public Double Extras_MTD_Aprvd_Est_Chgs
        {
            get
            {
                return this._data.Extras_MTD_Aprvd_Est_Chgs;
            }
            set
            {
                this._data.Extras_MTD_Aprvd_Est_Chgs = value;
                OnPropertyChanged("Extras_MTD_Aprvd_Est_Chgs");
            }
        }

        /// <summary>
        /// The LM approved figure is a plain stored value. Reading it performs no lookup and
        /// returns exactly what was last assigned, or whatever _data was loaded with.
        /// </summary>
        [PervasiveIdentifier("JAXLME")]
        public Double Extras_LM_Aprvd_Est_Chgs
        {
            get
            {
                return this._data.Extras_LM_Aprvd_Est_Chgs;
            }
            set
            {
                this._data.Extras_LM_Aprvd_Est_Chgs = value;
                OnPropertyChanged("Extras_LM_Aprvd_Est_Chgs");
            }
        }

        /// <summary>
        /// NM approved changes are kept apart from the NM cost and NM paid figures later in the
        /// class; setting one never alters the others.
        /// </summary>
        [PervasiveIdentifier("JAXNME")]
        public Double Extras_NM_Aprvd_Est_Chgs
        {
            get
            {
                return this._data.Extras_NM_Aprvd_Est_Chgs;
            }
            set
            {
                this._data.Extras_NM_Aprvd_Est_Chgs = value;
                OnPropertyChanged("Extras_NM_Aprvd_Est_Chgs");
            }
        }

        /// <summary>
        /// The commitment properties use the singular Extra_ prefix, while most other properties
        /// use Extras_. That spelling is shared by the property, the _data member and the literal,
        /// and all three must match.
        /// </summary>
        [PervasiveIdentifier("JOXCOM")]
        public Double Extra_Original_Commitment
        {
            get
            {
                return this._data.Extra_Original_Commitment;
            }
            set
            {
                this._data.Extra_Original_Commitment = value;
                OnPropertyChanged("Extra_Original_Commitment");
            }
        }

        /// <summary>
        /// Pending commitment changes are not folded into Extra_Revised_Commitment by this setter
        /// or by any other setter here.
        /// </summary>
        [PervasiveIdentifier("JPXCOM")]
        public Double Extra_Pending_Commitment_Changes
        {
            get
            {
                return this._data.Extra_Pending_Commitment_Changes;
            }
            set
            {
                this._data.Extra_Pending_Commitment_Changes = value;
                OnPropertyChanged("Extra_Pending_Commitment_Changes");
            }
        }

        /// <summary>
        /// Approved commitment changes are also left out of the revised figure. Setting this to 200
        /// leaves Extra_Revised_Commitment unchanged.
        /// </summary>
        [PervasiveIdentifier("JAXCOM")]
        public Double Extra_Approved_Commitment_Changes
        {
            get
            {
                return this._data.Extra_Approved_Commitment_Changes;
            }
            set
            {
                this._data.Extra_Approved_Commitment_Changes = value;
                OnPropertyChanged("Extra_Approved_Commitment_Changes");
            }
        }

        /// <summary>
        /// Extra_Revised_Commitment is a stored figure. An original of 1000 plus approved changes
        /// of 200 does not make it read 1200 unless 1200 is assigned here.
        /// </summary>
        [PervasiveIdentifier("JRVXCOM")]
        public Double Extra_Revised_Commitment
        {
            get
            {
                return this._data.Extra_Revised_Commitment;
            }
            set
            {
                this._data.Extra_Revised_Commitment = value;
                OnPropertyChanged("Extra_Revised_Commitment");
            }
        }

        /// <summary>
        /// Extra_Commitment_Invoiced is separate from the per-category invoiced figures such as
        /// Extra_Commitment_Inv__Labor. Setting those does not update this one, and setting this
        /// one does not split into them.
        /// </summary>
        [PervasiveIdentifier("JCOMXI")]
        public Double Extra_Commitment_Invoiced
        {
            get
            {
                return this._data.Extra_Commitment_Invoiced;
            }
            set
            {
                this._data.Extra_Commitment_Invoiced = value;
                OnPropertyChanged("Extra_Commitment_Invoiced");
            }
        }

        /// <summary>
        /// Costs for JTD, YTD, QTD, MTD, LM, NM, WTD and LW are eight independent fields. Adding 50
        /// to one leaves the other seven as they were, so any roll-up across periods is the
        /// caller's work.
        /// </summary>
        [PervasiveIdentifier("JJTDXC")]
        public Double Extras_JTD_Cost
        {
            get
            {
                return this._data.Extras_JTD_Cost;
            }
            set
            {
                this._data.Extras_JTD_Cost = value;
                OnPropertyChanged("Extras_JTD_Cost");
            }
        }

        /// <summary>
        /// The YTD cost setter raises only "Extras_YTD_Cost". A view showing JTD and YTD side by
        /// side refreshes each column only on its own property's notification.
        /// </summary>
        [PervasiveIdentifier("JYTDXC")]
        public Double Extras_YTD_Cost
        {
            get
            {
                return this._data.Extras_YTD_Cost;
            }
            set
            {
                this._data.Extras_YTD_Cost = value;
                OnPropertyChanged("Extras_YTD_Cost");
            }
        }

        /// <summary>
        /// The QTD cost follows the same write-then-notify order. If an exception escapes
        /// OnPropertyChanged, the new value has already been stored and stays.
        /// </summary>
        [PervasiveIdentifier("JQTDXC")]
        public Double Extras_QTD_Cost
        {
            get
            {
                return this._data.Extras_QTD_Cost;
            }
            set
            {
                this._data.Extras_QTD_Cost = value;
                OnPropertyChanged("Extras_QTD_Cost");
            }
        }

        /// <summary>
        /// This property is spelled Extras_MTD_Cst, unlike its siblings ending in _Cost. Code and
        /// bindings must use that exact spelling, and the notification literal matches it.
        /// </summary>
        [PervasiveIdentifier("JMTDXC")]
        public Double Extras_MTD_Cst
        {
            get
            {
                return this._data.Extras_MTD_Cst;
            }
            set
            {
                this._data.Extras_MTD_Cst = value;
                OnPropertyChanged("Extras_MTD_Cst");
            }
        }

        /// <summary>
        /// The LM cost is stored on its own, and nothing here moves MTD amounts into it. Any shift
        /// between these periods has to be written explicitly.
        /// </summary>
        [PervasiveIdentifier("JLMXC")]
        public Double Extras_LM_Cost
        {
            get
            {
                return this._data.Extras_LM_Cost;
            }
            set
            {
                this._data.Extras_LM_Cost = value;
                OnPropertyChanged("Extras_LM_Cost");
            }
        }

        /// <summary>
        /// The NM cost has no link to the NM category costs near the end of the class. Setting
        /// labor, material and sub there does not change this figure.
        /// </summary>
        [PervasiveIdentifier("JNMXC")]
        public Double Extras_NM_Cost
        {
            get
            {
                return this._data.Extras_NM_Cost;
            }
            set
            {
                this._data.Extras_NM_Cost = value;
                OnPropertyChanged("Extras_NM_Cost");
            }
        }

        /// <summary>
        /// The property name and its attribute string do not share the WTD spelling, so searching
        /// the code for one will not find the other.
        /// </summary>
        [PervasiveIdentifier("JPTDXC")]
        public Double Extras_WTD_Cost
        {
            get
            {
                return this._data.Extras_WTD_Cost;
            }
            set
            {
                this._data.Extras_WTD_Cost = value;
                OnPropertyChanged("Extras_WTD_Cost");
            }
        }

        /// <summary>
        /// The LW cost is the last period cost field. The tax figures that follow mirror the same
        /// eight periods one to one but are stored separately.
        /// </summary>
        [PervasiveIdentifier("JLPXC")]
        public Double Extras_LW_Cost
        {
            get
            {
                return this._data.Extras_LW_Cost;
            }
            set
            {
                this._data.Extras_LW_Cost = value;
                OnPropertyChanged("Extras_LW_Cost");
            }
        }

        /// <summary>
        /// Tax_on_Extras_JTD_Cost is not computed from Extras_JTD_Cost. Setting the cost to 1000
        /// leaves the tax at its old value, so both must be written when a cost carries tax.
        /// </summary>
        [PervasiveIdentifier("JJTDXCT")]
        public Double Tax_on_Extras_JTD_Cost
        {
            get
            {
                return this._data.Tax_on_Extras_JTD_Cost;
            }
            set
            {
                this._data.Tax_on_Extras_JTD_Cost = value;
                OnPropertyChanged("Tax_on_Extras_JTD_Cost");
            }
        }

        /// <summary>
        /// The YTD tax on cost is stored independently. A zero here stays zero even when
        /// Extras_YTD_Cost is non-zero.
        /// </summary>
        [PervasiveIdentifier("JYTDXCT")]
        public Double Tax_on_Extras_YTD_Cost
        {
            get
            {
                return this._data.Tax_on_Extras_YTD_Cost;
            }
            set
            {
                this._data.Tax_on_Extras_YTD_Cost = value;
                OnPropertyChanged("Tax_on_Extras_YTD_Cost");
            }
        }

        [PervasiveIdentifier("JQTDXCT")]
        public Double Tax_on_Extras_QTD_Cost
        {
            get
            {
                return this._data.Tax_on_Extras_QTD_Cost;
            }
            set
            {
                this._data.Tax_on_Extras_QTD_Cost = value;
                OnPropertyChanged("Tax_on_Extras_QTD_Cost");
            }
        }

        /// <summary>
        /// This name carries the same _Cst ending as Extras_MTD_Cst. The _data member and the
        /// notification literal use that spelling too.
        /// </summary>
        [PervasiveIdentifier("JMTDXCT")]
        public Double Tax_on_Extras_MTD_Cst
        {
            get
            {
                return this._data.Tax_on_Extras_MTD_Cst;
            }
            set
            {
                this._data.Tax_on_Extras_MTD_Cst = value;
                OnPropertyChanged("Tax_on_Extras_MTD_Cst");
            }
        }

        [PervasiveIdentifier("JLMXCT")]
        public Double Tax_on_Extras_LM_Cost
        {
            get
            {
                return this._data.Tax_on_Extras_LM_Cost;
            }
            set
            {
                this._data.Tax_on_Extras_LM_Cost = value;
                OnPropertyChanged("Tax_on_Extras_LM_Cost");
            }
        }

        /// <summary>
        /// The NM tax on cost changes only through this setter. No other property writes
        /// Tax_on_Extras_NM_Cost.
        /// </summary>
        [PervasiveIdentifier("JNMXCT")]
        public Double Tax_on_Extras_NM_Cost
        {
            get
            {
                return this._data.Tax_on_Extras_NM_Cost;
            }
            set
            {
                this._data.Tax_on_Extras_NM_Cost = value;
                OnPropertyChanged("Tax_on_Extras_NM_Cost");
            }
        }

        /// <summary>
        /// The tax-on-cost period fields do not add into Extras_Total_Tax_Amount. That total
        /// changes only through its own setter further down.
        /// </summary>
        [PervasiveIdentifier("JPTDXCT")]
        public Double Tax_on_Extras_WTD_Cost
        {
            get
            {
                return this._data.Tax_on_Extras_WTD_Cost;
            }
            set
            {
                this._data.Tax_on_Extras_WTD_Cost = value;
                OnPropertyChanged("Tax_on_Extras_WTD_Cost");
            }
        }

        [PervasiveIdentifier("JLPXCT")]
        public Double Tax_on_Extras_LW_Cost
        {
            get
            {
                return this._data.Tax_on_Extras_LW_Cost;
            }
            set
            {
                this._data.Tax_on_Extras_LW_Cost = value;
                OnPropertyChanged("Tax_on_Extras_LW_Cost");
            }
        }

        /// <summary>
        /// The dollars-paid fields cover the same eight periods as the cost fields but are stored
        /// apart. A payment set here does not reduce any cost figure or Extras_Billing_Balance.
        /// </summary>
        [PervasiveIdentifier("JJTDXDP")]
        public Double Extras_JTD_Dollars_Paid
        {
            get
            {
                return this._data.Extras_JTD_Dollars_Paid;
            }
            set
            {
                this._data.Extras_JTD_Dollars_Paid = value;
                OnPropertyChanged("Extras_JTD_Dollars_Paid");
            }
        }

        [PervasiveIdentifier("JYTDXDP")]
        public Double Extras_YTD_Dollars_Paid
        {
            get
            {
                return this._data.Extras_YTD_Dollars_Paid;
            }
            set
            {
                this._data.Extras_YTD_Dollars_Paid = value;
                OnPropertyChanged("Extras_YTD_Dollars_Paid");
            }
        }

        [PervasiveIdentifier("JQTDXDP")]
        public Double Extras_QTD_Dollars_Paid
        {
            get
            {
                return this._data.Extras_QTD_Dollars_Paid;
            }
            set
            {
                this._data.Extras_QTD_Dollars_Paid = value;
                OnPropertyChanged("Extras_QTD_Dollars_Paid");
            }
        }

        /// <summary>
        /// Like every figure here, the MTD paid amount is a Double with no lower bound, so a
        /// negative entry such as -75.0 is stored as given.
        /// </summary>
        [PervasiveIdentifier("JMTDXDP")]
        public Double Extras_MTD_Dollars_Paid
        {
            get
            {
                return this._data.Extras_MTD_Dollars_Paid;
            }
            set
            {
                this._data.Extras_MTD_Dollars_Paid = value;
                OnPropertyChanged("Extras_MTD_Dollars_Paid");
            }
        }

        [PervasiveIdentifier("JLMXDP")]
        public Double Extras_LM_Dollars_Paid
        {
            get
            {
                return this._data.Extras_LM_Dollars_Paid;
            }
            set
            {
                this._data.Extras_LM_Dollars_Paid = value;
                OnPropertyChanged("Extras_LM_Dollars_Paid");
            }
        }

        [PervasiveIdentifier("JNMXDP")]
        public Double Extras_NM_Dollars_Paid
        {
            get
            {
                return this._data.Extras_NM_Dollars_Paid;
            }
            set
            {
                this._data.Extras_NM_Dollars_Paid = value;
                OnPropertyChanged("Extras_NM_Dollars_Paid");
            }
        }

        /// <summary>
        /// The WTD paid figure is independent of the LW paid figure below it. Nothing copies one
        /// into the other.
        /// </summary>
        [PervasiveIdentifier("JPTDXDP")]
        public Double Extras_WTD_Dollars_Paid
        {
            get
            {
                return this._data.Extras_WTD_Dollars_Paid;
            }
            set
            {
                this._data.Extras_WTD_Dollars_Paid = value;
                OnPropertyChanged("Extras_WTD_Dollars_Paid");
            }
        }

        [PervasiveIdentifier("JLPXDP")]
        public Double Extras_LW_Dollars_Paid
        {
            get
            {
                return this._data.Extras_LW_Dollars_Paid;
            }
            set
            {
                this._data.Extras_LW_Dollars_Paid = value;
                OnPropertyChanged("Extras_LW_Dollars_Paid");
            }
        }

        /// <summary>
        /// The tax-on-paid names shorten Dollars_Paid to Dollrs_Pd, and the WTD and LW ones below
        /// shorten it further to DP. Callers must use each spelling as written, because no alias
        /// exists.
        /// </summary>
        [PervasiveIdentifier("JJTDXDT")]
        public Double Tax_on_Extras_JTD_Dollrs_Pd
        {
            get
            {
                return this._data.Tax_on_Extras_JTD_Dollrs_Pd;
            }
            set
            {
                this._data.Tax_on_Extras_JTD_Dollrs_Pd = value;
                OnPropertyChanged("Tax_on_Extras_JTD_Dollrs_Pd");
            }
        }

        [PervasiveIdentifier("JYTDXDT")]
        public Double Tax_on_Extras_YTD_Dollrs_Pd
        {
            get
            {
                return this._data.Tax_on_Extras_YTD_Dollrs_Pd;
            }
            set
            {
                this._data.Tax_on_Extras_YTD_Dollrs_Pd = value;
                OnPropertyChanged("Tax_on_Extras_YTD_Dollrs_Pd");
            }
        }

        [PervasiveIdentifier("JQTDXDT")]
        public Double Tax_on_Extras_QTD_Dollrs_Pd
        {
            get
            {
                return this._data.Tax_on_Extras_QTD_Dollrs_Pd;
            }
            set
            {
                this._data.Tax_on_Extras_QTD_Dollrs_Pd = value;
                OnPropertyChanged("Tax_on_Extras_QTD_Dollrs_Pd");
            }
        }

        /// <summary>
        /// Because the setter and the _data member share the name Tax_on_Extras_MTD_Dollrs_Pd,
        /// renaming one without the other stops the code from compiling. Renaming the literal alone
        /// only breaks notification.
        /// </summary>
        [PervasiveIdentifier("JMTDXDT")]
        public Double Tax_on_Extras_MTD_Dollrs_Pd
        {
            get
            {
                return this._data.Tax_on_Extras_MTD_Dollrs_Pd;
            }
            set
            {
                this._data.Tax_on_Extras_MTD_Dollrs_Pd = value;
                OnPropertyChanged("Tax_on_Extras_MTD_Dollrs_Pd");
            }
        }

        [PervasiveIdentifier("JLMXDPT")]
        public Double Tax_on_Extras_LM_Dollrs_Pd
        {
            get
            {
                return this._data.Tax_on_Extras_LM_Dollrs_Pd;
            }
            set
            {
                this._data.Tax_on_Extras_LM_Dollrs_Pd = value;
                OnPropertyChanged("Tax_on_Extras_LM_Dollrs_Pd");
            }
        }

        [PervasiveIdentifier("JNMXDPT")]
        public Double Tax_on_Extras_NM_Dollrs_Pd
        {
            get
            {
                return this._data.Tax_on_Extras_NM_Dollrs_Pd;
            }
            set
            {
                this._data.Tax_on_Extras_NM_Dollrs_Pd = value;
                OnPropertyChanged("Tax_on_Extras_NM_Dollrs_Pd");
            }
        }

        /// <summary>
        /// The notification literal uses the abbreviated name Tax_on_Extras_WTD_DP, so listeners
        /// must match on that exact string.
        /// </summary>
        [PervasiveIdentifier("JPTDXDT")]
        public Double Tax_on_Extras_WTD_DP
        {
            get
            {
                return this._data.Tax_on_Extras_WTD_DP;
            }
            set
            {
                this._data.Tax_on_Extras_WTD_DP = value;
                OnPropertyChanged("Tax_on_Extras_WTD_DP");
            }
        }

        [PervasiveIdentifier("JLPXDPT")]
        public Double Tax_on_Extras_LW_DP
        {
            get
            {
                return this._data.Tax_on_Extras_LW_DP;
            }
            set
            {
                this._data.Tax_on_Extras_LW_DP = value;
                OnPropertyChanged("Tax_on_Extras_LW_DP");
            }
        }

        /// <summary>
        /// Extras_Total_Tax_Amount is not the sum of any tax figures above. Setting
        /// Tax_on_Extras_JTD_Cost to 30 leaves this total unchanged.
        /// </summary>
        [PervasiveIdentifier("JTXXAMT")]
        public Double Extras_Total_Tax_Amount
        {
            get
            {
                return this._data.Extras_Total_Tax_Amount;
            }
            set
            {
                this._data.Extras_Total_Tax_Amount = value;
                OnPropertyChanged("Extras_Total_Tax_Amount");
            }
        }

        /// <summary>
        /// The category estimates for labor, material, sub, equipment, overhead and other are
        /// separate from Extras_Total_Estimate. Their sum is never checked against it, so a
        /// mismatch is stored without complaint.
        /// </summary>
        [PervasiveIdentifier("JTXLEST")]
        public Double Extras_Total_Labor_Estimate
        {
            get
            {
                return this._data.Extras_Total_Labor_Estimate;
            }
            set
            {
                this._data.Extras_Total_Labor_Estimate = value;
                OnPropertyChanged("Extras_Total_Labor_Estimate");
            }
        }

        /// <summary>
        /// Unit fields are Double like the money fields, so fractional units such as 7.5 are kept
        /// exactly as given. Nothing ties these units to the labor estimate beside them.
        /// </summary>
        [PervasiveIdentifier("JAXLUES")]
        public Double Extras_Total_Labor_Unts_Est
        {
            get
            {
                return this._data.Extras_Total_Labor_Unts_Est;
            }
            set
            {
                this._data.Extras_Total_Labor_Unts_Est = value;
                OnPropertyChanged("Extras_Total_Labor_Unts_Est");
            }
        }

        /// <summary>
        /// Changing the material estimate leaves Extras_Total_Labor_Estimate and
        /// Extras_Total_Estimate as they were. Each figure is written only through its own setter.
        /// </summary>
        [PervasiveIdentifier("JTXMEST")]
        public Double Extras_Total_Material_Est
        {
            get
            {
                return this._data.Extras_Total_Material_Est;
            }
            set
            {
                this._data.Extras_Total_Material_Est = value;
                OnPropertyChanged("Extras_Total_Material_Est");
            }
        }

        /// <summary>
        /// The sub estimate uses the singular Extra_ prefix, unlike the labor and material
        /// estimates just above. The prefix differs within this one group, so check each name
        /// rather than inferring it from its neighbors.
        /// </summary>
        [PervasiveIdentifier("JTXSEST")]
        public Double Extra_Total_Sub_Estimate
        {
            get
            {
                return this._data.Extra_Total_Sub_Estimate;
            }
            set
            {
                this._data.Extra_Total_Sub_Estimate = value;
                OnPropertyChanged("Extra_Total_Sub_Estimate");
            }
        }

        [PervasiveIdentifier("JTXEEST")]
        public Double Extra_Total_Equipment_Estimate
        {
            get
            {
                return this._data.Extra_Total_Equipment_Estimate;
            }
            set
            {
                this._data.Extra_Total_Equipment_Estimate = value;
                OnPropertyChanged("Extra_Total_Equipment_Estimate");
            }
        }

        /// <summary>
        /// Equipment units sit beside the equipment estimate but are not derived from it. If units
        /// are 0, a cost-per-unit figure computed elsewhere in Double arithmetic gives Infinity or
        /// NaN rather than throwing.
        /// </summary>
        [PervasiveIdentifier("JAXEUES")]
        public Double Extra_Total_Equipment_Units_Est
        {
            get
            {
                return this._data.Extra_Total_Equipment_Units_Est;
            }
            set
            {
                this._data.Extra_Total_Equipment_Units_Est = value;
                OnPropertyChanged("Extra_Total_Equipment_Units_Est");
            }
        }

        /// <summary>
        /// The overhead estimate is another standalone category figure. Setting it to 500 does not
        /// change any total.
        /// </summary>
        [PervasiveIdentifier("JTXBEST")]
        public Double Extra_Total_Overhead_Est
        {
            get
            {
                return this._data.Extra_Total_Overhead_Est;
            }
            set
            {
                this._data.Extra_Total_Overhead_Est = value;
                OnPropertyChanged("Extra_Total_Overhead_Est");
            }
        }

        [PervasiveIdentifier("JTXOEST")]
        public Double Extra_Total_Other_Estimate
        {
            get
            {
                return this._data.Extra_Total_Other_Estimate;
            }
            set
            {
                this._data.Extra_Total_Other_Estimate = value;
                OnPropertyChanged("Extra_Total_Other_Estimate");
            }
        }

        /// <summary>
        /// Per-category commitments are stored apart from Extra_Original_Commitment and
        /// Extra_Revised_Commitment. Updating one category leaves both of those unchanged.
        /// </summary>
        [PervasiveIdentifier("JTXLCOM")]
        public Double Extra_Total_Labor_Commitment
        {
            get
            {
                return this._data.Extra_Total_Labor_Commitment;
            }
            set
            {
                this._data.Extra_Total_Labor_Commitment = value;
                OnPropertyChanged("Extra_Total_Labor_Commitment");
            }
        }

        [PervasiveIdentifier("JTXMCOM")]
        public Double Extra_Total_Mat_Commitment
        {
            get
            {
                return this._data.Extra_Total_Mat_Commitment;
            }
            set
            {
                this._data.Extra_Total_Mat_Commitment = value;
                OnPropertyChanged("Extra_Total_Mat_Commitment");
            }
        }

        [PervasiveIdentifier("JTXSCOM")]
        public Double Extra_Total_Sub_Commitment
        {
            get
            {
                return this._data.Extra_Total_Sub_Commitment;
            }
            set
            {
                this._data.Extra_Total_Sub_Commitment = value;
                OnPropertyChanged("Extra_Total_Sub_Commitment");
            }
        }

        /// <summary>
        /// The equipment commitment has no units counterpart, unlike the equipment estimate. Only
        /// the amount is kept.
        /// </summary>
        [PervasiveIdentifier("JTXECOM")]
        public Double Extra_Total_Equipment_Commitment
        {
            get
            {
                return this._data.Extra_Total_Equipment_Commitment;
            }
            set
            {
                this._data.Extra_Total_Equipment_Commitment = value;
                OnPropertyChanged("Extra_Total_Equipment_Commitment");
            }
        }

        [PervasiveIdentifier("JTXBCOM")]
        public Double Extra_Total_Overhead_Commitment
        {
            get
            {
                return this._data.Extra_Total_Overhead_Commitment;
            }
            set
            {
                this._data.Extra_Total_Overhead_Commitment = value;
                OnPropertyChanged("Extra_Total_Overhead_Commitment");
            }
        }

        [PervasiveIdentifier("JTXOCOM")]
        public Double Extra_Total_Other_Commitment
        {
            get
            {
                return this._data.Extra_Total_Other_Commitment;
            }
            set
            {
                this._data.Extra_Total_Other_Commitment = value;
                OnPropertyChanged("Extra_Total_Other_Commitment");
            }
        }

        /// <summary>
        /// The double underscore in Extra_Commitment_Inv__Labor is part of the name in the
        /// property, the _data member and the literal. Dropping it in any one of the three breaks
        /// the match.
        /// </summary>
        [PervasiveIdentifier("JCOMXIL")]
        public Double Extra_Commitment_Inv__Labor
        {
            get
            {
                return this._data.Extra_Commitment_Inv__Labor;
            }
            set
            {
                this._data.Extra_Commitment_Inv__Labor = value;
                OnPropertyChanged("Extra_Commitment_Inv__Labor");
            }
        }

        [PervasiveIdentifier("JCOMXIM")]
        public Double Extra_Commitment_Inv__Material
        {
            get
            {
                return this._data.Extra_Commitment_Inv__Material;
            }
            set
            {
                this._data.Extra_Commitment_Inv__Material = value;
                OnPropertyChanged("Extra_Commitment_Inv__Material");
            }
        }

        [PervasiveIdentifier("JCOMXIS")]
        public Double Extra_Commitment_Inv__Sub
        {
            get
            {
                return this._data.Extra_Commitment_Inv__Sub;
            }
            set
            {
                this._data.Extra_Commitment_Inv__Sub = value;
                OnPropertyChanged("Extra_Commitment_Inv__Sub");
            }
        }

        /// <summary>
        /// Invoiced equipment commitment is not capped by Extra_Total_Equipment_Commitment. A value
        /// above the committed amount is stored as given.
        /// </summary>
        [PervasiveIdentifier("JCOMXIE")]
        public Double Extra_Commitment_Inv__Equipment
        {
            get
            {
                return this._data.Extra_Commitment_Inv__Equipment;
            }
            set
            {
                this._data.Extra_Commitment_Inv__Equipment = value;
                OnPropertyChanged("Extra_Commitment_Inv__Equipment");
            }
        }

        [PervasiveIdentifier("JCOMXIB")]
        public Double Extra_Commitment_Inv__Overhead
        {
            get
            {
                return this._data.Extra_Commitment_Inv__Overhead;
            }
            set
            {
                this._data.Extra_Commitment_Inv__Overhead = value;
                OnPropertyChanged("Extra_Commitment_Inv__Overhead");
            }
        }

        [PervasiveIdentifier("JCOMXIO")]
        public Double Extra_Commitment_Inv__Other
        {
            get
            {
                return this._data.Extra_Commitment_Inv__Other;
            }
            set
            {
                this._data.Extra_Commitment_Inv__Other = value;
                OnPropertyChanged("Extra_Commitment_Inv__Other");
            }
        }

        /// <summary>
        /// JTD cost by category is not summed into Extras_JTD_Cost by any setter. If labor is set
        /// to 400 and material to 600, Extras_JTD_Cost must be set to 1000 separately for the two
        /// to agree.
        /// </summary>
        [PervasiveIdentifier("JJTDXLC")]
        public Double Extras_JTD_Labor_Cost
        {
            get
            {
                return this._data.Extras_JTD_Labor_Cost;
            }
            set
            {
                this._data.Extras_JTD_Labor_Cost = value;
                OnPropertyChanged("Extras_JTD_Labor_Cost");
            }
        }

        /// <summary>
        /// JTD labor units are stored beside JTD labor cost, and no rate is derived from the pair.
        /// </summary>
        [PervasiveIdentifier("JJTDXLU")]
        public Double Extras_JTD_Labor_Units
        {
            get
            {
                return this._data.Extras_JTD_Labor_Units;
            }
            set
            {
                this._data.Extras_JTD_Labor_Units = value;
                OnPropertyChanged("Extras_JTD_Labor_Units");
            }
        }

        [PervasiveIdentifier("JJTDXMC")]
        public Double Extras_JTD_Material_Cost
        {
            get
            {
                return this._data.Extras_JTD_Material_Cost;
            }
            set
            {
                this._data.Extras_JTD_Material_Cost = value;
                OnPropertyChanged("Extras_JTD_Material_Cost");
            }
        }

        [PervasiveIdentifier("JJTDXSC")]
        public Double Extras_JTD_Sub_Cost
        {
            get
            {
                return this._data.Extras_JTD_Sub_Cost;
            }
            set
            {
                this._data.Extras_JTD_Sub_Cost = value;
                OnPropertyChanged("Extras_JTD_Sub_Cost");
            }
        }

        /// <summary>
        /// The JTD equipment cost and JTD equipment units are written independently. Updating the
        /// units alone leaves the cost as it was.
        /// </summary>
        [PervasiveIdentifier("JJTDXEC")]
        public Double Extras_JTD_Equipment_Cost
        {
            get
            {
                return this._data.Extras_JTD_Equipment_Cost;
            }
            set
            {
                this._data.Extras_JTD_Equipment_Cost = value;
                OnPropertyChanged("Extras_JTD_Equipment_Cost");
            }
        }

        [PervasiveIdentifier("JJTDXEU")]
        public Double Extras_JTD_Equipment_Units
        {
            get
            {
                return this._data.Extras_JTD_Equipment_Units;
            }
            set
            {
                this._data.Extras_JTD_Equipment_Units = value;
                OnPropertyChanged("Extras_JTD_Equipment_Units");
            }
        }

        /// <summary>
        /// The JTD overhead cost is not calculated from labor or any other category. It holds only
        /// what was assigned.
        /// </summary>
        [PervasiveIdentifier("JJTDXBC")]
        public Double Extras_JTD_Overhead_Cost
        {
            get
            {
                return this._data.Extras_JTD_Overhead_Cost;
            }
            set
            {
                this._data.Extras_JTD_Overhead_Cost = value;
                OnPropertyChanged("Extras_JTD_Overhead_Cost");
            }
        }

        [PervasiveIdentifier("JJTDXOC")]
        public Double Extras_JTD_Other_Cost
        {
            get
            {
                return this._data.Extras_JTD_Other_Cost;
            }
            set
            {
                this._data.Extras_JTD_Other_Cost = value;
                OnPropertyChanged("Extras_JTD_Other_Cost");
            }
        }

        /// <summary>
        /// The MTD category breakdown mirrors the JTD one. These setters do not add MTD figures
        /// into the JTD figures.
        /// </summary>
        [PervasiveIdentifier("JMTDXLC")]
        public Double Extras_MTD_Labor_Cost
        {
            get
            {
                return this._data.Extras_MTD_Labor_Cost;
            }
            set
            {
                this._data.Extras_MTD_Labor_Cost = value;
                OnPropertyChanged("Extras_MTD_Labor_Cost");
            }
        }

        [PervasiveIdentifier("JMTDXLU")]
        public Double Extras_MTD_Labor_Units
        {
            get
            {
                return this._data.Extras_MTD_Labor_Units;
            }
            set
            {
                this._data.Extras_MTD_Labor_Units = value;
                OnPropertyChanged("Extras_MTD_Labor_Units");
            }
        }

        /// <summary>
        /// Setting the MTD material cost leaves Extras_MTD_Cst, the overall MTD cost, untouched.
        /// Each needs its own write.
        /// </summary>
        [PervasiveIdentifier("JMTDXMC")]
        public Double Extras_MTD_Material_Cost
        {
            get
            {
                return this._data.Extras_MTD_Material_Cost;
            }
            set
            {
                this._data.Extras_MTD_Material_Cost = value;
                OnPropertyChanged("Extras_MTD_Material_Cost");
            }
        }

        [PervasiveIdentifier("JMTDXSC")]
        public Double Extras_MTD_Sub_Cost
        {
            get
            {
                return this._data.Extras_MTD_Sub_Cost;
            }
            set
            {
                this._data.Extras_MTD_Sub_Cost = value;
                OnPropertyChanged("Extras_MTD_Sub_Cost");
            }
        }

        [PervasiveIdentifier("JMTDXEC")]
        public Double Extras_MTD_Equipment_Cost
        {
            get
            {
                return this._data.Extras_MTD_Equipment_Cost;
            }
            set
            {
                this._data.Extras_MTD_Equipment_Cost = value;
                OnPropertyChanged("Extras_MTD_Equipment_Cost");
            }
        }

        /// <summary>
        /// MTD equipment units are a Double, so a partial value such as 2.25 is kept without
        /// rounding.
        /// </summary>
        [PervasiveIdentifier("JMTDXEU")]
        public Double Extras_MTD_Equipment_Units
        {
            get
            {
                return this._data.Extras_MTD_Equipment_Units;
            }
            set
            {
                this._data.Extras_MTD_Equipment_Units = value;
                OnPropertyChanged("Extras_MTD_Equipment_Units");
            }
        }

        [PervasiveIdentifier("JMTDXBC")]
        public Double Extras_MTD_Overhead_Cost
        {
            get
            {
                return this._data.Extras_MTD_Overhead_Cost;
            }
            set
            {
                this._data.Extras_MTD_Overhead_Cost = value;
                OnPropertyChanged("Extras_MTD_Overhead_Cost");
            }
        }

        [PervasiveIdentifier("JMTDXOC")]
        public Double Extras_MTD_Other_Cost
        {
            get
            {
                return this._data.Extras_MTD_Other_Cost;
            }
            set
            {
                this._data.Extras_MTD_Other_Cost = value;
                OnPropertyChanged("Extras_MTD_Other_Cost");
            }
        }

        /// <summary>
        /// The LM category breakdown follows the same pattern as JTD and MTD, with its own _data
        /// members and attribute strings.
        /// </summary>
        [PervasiveIdentifier("JLMXLC")]
        public Double Extras_LM_Labor_Cost
        {
            get
            {
                return this._data.Extras_LM_Labor_Cost;
            }
            set
            {
                this._data.Extras_LM_Labor_Cost = value;
                OnPropertyChanged("Extras_LM_Labor_Cost");
            }
        }

        [PervasiveIdentifier("JLMXLU")]
        public Double Extras_LM_Labor_Units
        {
            get
            {
                return this._data.Extras_LM_Labor_Units;
            }
            set
            {
                this._data.Extras_LM_Labor_Units = value;
                OnPropertyChanged("Extras_LM_Labor_Units");
            }
        }

        [PervasiveIdentifier("JLMXMC")]
        public Double Extras_LM_Material_Cost
        {
            get
            {
                return this._data.Extras_LM_Material_Cost;
            }
            set
            {
                this._data.Extras_LM_Material_Cost = value;
                OnPropertyChanged("Extras_LM_Material_Cost");
            }
        }

        [PervasiveIdentifier("JLMXSC")]
        public Double Extras_LM_Sub_Cost
        {
            get
            {
                return this._data.Extras_LM_Sub_Cost;
            }
            set
            {
                this._data.Extras_LM_Sub_Cost = value;
                OnPropertyChanged("Extras_LM_Sub_Cost");
            }
        }

        [PervasiveIdentifier("JLMXEC")]
        public Double Extras_LM_Equipment_Cost
        {
            get
            {
                return this._data.Extras_LM_Equipment_Cost;
            }
            set
            {
                this._data.Extras_LM_Equipment_Cost = value;
                OnPropertyChanged("Extras_LM_Equipment_Cost");
            }
        }

        /// <summary>
        /// The LM equipment units are independent of the MTD units, and nothing here moves a value
        /// from one period to the next.
        /// </summary>
        [PervasiveIdentifier("JLMXEU")]
        public Double Extras_LM_Equipment_Units
        {
            get
            {
                return this._data.Extras_LM_Equipment_Units;
            }
            set
            {
                this._data.Extras_LM_Equipment_Units = value;
                OnPropertyChanged("Extras_LM_Equipment_Units");
            }
        }

        [PervasiveIdentifier("JLMXBC")]
        public Double Extras_LM_Overhead_Cost
        {
            get
            {
                return this._data.Extras_LM_Overhead_Cost;
            }
            set
            {
                this._data.Extras_LM_Overhead_Cost = value;
                OnPropertyChanged("Extras_LM_Overhead_Cost");
            }
        }

        [PervasiveIdentifier("JLMXOC")]
        public Double Extras_LM_Other_Cost
        {
            get
            {
                return this._data.Extras_LM_Other_Cost;
            }
            set
            {
                this._data.Extras_LM_Other_Cost = value;
                OnPropertyChanged("Extras_LM_Other_Cost");
            }
        }

        /// <summary>
        /// A handler fired by the Extras_NM_Labor_Cost notification can already read the new labor
        /// cost. Other NM figures written later in the same batch still show their earlier values
        /// at that point.
        /// </summary>
        [PervasiveIdentifier("JNMXLC")]
        public Double Extras_NM_Labor_Cost
        {
            get
            {
                return this._data.Extras_NM_Labor_Cost;
            }
            set
            {
                this._data.Extras_NM_Labor_Cost = value;
                OnPropertyChanged("Extras_NM_Labor_Cost");
            }
        }

        [PervasiveIdentifier("JNMXLU")]
        public Double Extras_NM_Labor_Units
        {
            get
            {
                return this._data.Extras_NM_Labor_Units;
            }
            set
            {
                this._data.Extras_NM_Labor_Units = value;
                OnPropertyChanged("Extras_NM_Labor_Units");
            }
        }

        [PervasiveIdentifier("JNMXMC")]
        public Double Extras_NM_Material_Cost
        {
            get
            {
                return this._data.Extras_NM_Material_Cost;
            }
            set
            {
                this._data.Extras_NM_Material_Cost = value;
                OnPropertyChanged("Extras_NM_Material_Cost");
            }
        }

        /// <summary>
        /// The NM sub cost is not added into Extras_NM_Cost. Setting it to 300 leaves that figure
        /// unchanged.
        /// </summary>
        [PervasiveIdentifier("JNMXSC")]
        public Double Extras_NM_Sub_Cost
        {
            get
            {
                return this._data.Extras_NM_Sub_Cost;
            }
            set
            {
                // As in every setter here, the value reaches _data before the notification. If
                // OnPropertyChanged throws, the stored value is not rolled back.
                this._data.Extras_NM_Sub_Cost = value;
                OnPropertyChanged("Extras_NM_Sub_Cost");
            }
        }
    }
}
