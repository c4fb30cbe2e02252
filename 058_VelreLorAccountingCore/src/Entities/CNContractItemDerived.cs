/*
 * Holds one record of numeric figures for a single contract item, keyed by the pair Contract and
 * ContractItem, as an entity built on the generic EntityBase. Every value lives in one private
 * struct field. Each public property is a thin pass-through that reads that struct, or writes it
 * and then raises a change notification named after itself through the inherited
 * OnPropertyChanged. PrimaryKey has no storage of its own: it is rebuilt from Contract and
 * ContractItem on every read, and writing it goes back through those two properties. No member
 * computes, validates or cross-checks any figure, so the entity holds exactly what its callers
 * assign, in whatever order they assign it.
 */
using System;
using System.Linq;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Returns the derived fields from the Invoice Calculation
    /// </summary>
    public class CNContractItemDerived : EntityBase<CNContractItemDerivedKey>
    {
        #region Primary Key

        /// <summary>
        /// Overrides the base class key, whose type is fixed by the generic argument
        /// CNContractItemDerivedKey. It is assembled from the two string properties rather than
        /// kept in a field, so the key can never disagree with Contract and ContractItem. Anything
        /// that changes either part changes the key.
        /// </summary>
        public override CNContractItemDerivedKey PrimaryKey
        {
            // A new key object is built on every read, so changing the members of a key you got
            // back does not write into this entity. For example, read the key, set its Contract to
            // a new value, and this entity's Contract is still the old one until PrimaryKey is
            // assigned again.
            get
            {
                return new CNContractItemDerivedKey() { Contract = this.Contract, ContractItem = this.ContractItem };
            }
            // The setter goes through the public Contract and ContractItem properties, not
            // straight into _data. So one assignment raises three notifications in a fixed order:
            // "Contract", then "ContractItem", then "PrimaryKey". Both members of the incoming
            // value are read, one after the other, before that last notification.
            set
            {
                Contract = value.Contract;
                ContractItem = value.ContractItem;
                // "PrimaryKey" is raised only after both parts are stored, so a listener that
                // reacts to it reads a key that already has the new Contract and the new
                // ContractItem. Setting Contract or ContractItem on its own does not raise
                // "PrimaryKey", so a listener that watches only this name does not hear about
                // those direct changes.
                OnPropertyChanged("PrimaryKey");
            }
        }
        #endregion

        #region Entity Data Fields (private)
        /// <summary>
        /// Groups every stored value in one value type, so the entity's whole state sits in a
        /// single field. A struct's members start at their type defaults: the strings are null,
        /// every double is 0, LastInvoiceDate is null and DateTimeStamp is default(DateTime), that
        /// is DateTime.MinValue. An entity whose setters were never called reports exactly those
        /// values.
        /// </summary>
        private struct CNContractItemDerivedData
        {
            // Start for CNContractItemDerived             
            internal System.String Contract;
            /// <summary>
            /// Contract and ContractItem are the two parts of the key. The setters accept null or
            /// empty strings, so a key can be made with null parts. Any uniqueness or non-empty
            /// rule is left to the code that fills or stores the entity.
            /// </summary>
            internal System.String ContractItem;
            /// <summary>
            /// The changes figure and the six broken-out ones after it are independent doubles.
            /// Nothing keeps the broken-out ones summing to the first. Setting
            /// ApprovedCntrctChngsLab to 300 and ApprovedCntrctChngsMat to 200 leaves
            /// ApprovedContractChanges at whatever it held before, 0 on a fresh entity.
            /// </summary>
            internal System.Double ApprovedContractChanges;
            internal System.Double ApprovedCntrctChngsLab;
            internal System.Double ApprovedCntrctChngsMat;
            internal System.Double ApprovedCntrctChngsSub;
            internal System.Double ApprvdCntrctChngsEqpmn;
            internal System.Double ApprovedContrctChngsOH;
            internal System.Double ApprovedCntrctChngsOth;
            /// <summary>
            /// RevisedContract and its six breakdown fields are stored values, not results computed
            /// here from the approved-changes figures. A caller that changes
            /// ApprovedContractChanges has to set RevisedContract itself if the two must agree.
            /// </summary>
            internal System.Double RevisedContract;
            internal System.Double RevisedContractLabor;
            internal System.Double RevisedContractMaterial;
            internal System.Double RevisedContractSbcntrct;
            internal System.Double RevisedContractEquipmnt;
            internal System.Double RevisedContractOverhead;
            internal System.Double RevisedContractOther;
            /// <summary>
            /// The unit fields are doubles like the money fields, so fractional quantities such as
            /// 2.5 are kept as given. Nothing rounds them to whole units.
            /// </summary>
            internal System.Double ApprovedUnitChanges;
            internal System.Double RevisedUnitsContracted;
            /// <summary>
            /// From here on most figures come in families of five with the suffixes none, YTD, NY,
            /// MTD and NM, each a separate field. Writing one member of a family never changes its
            /// siblings. Setting TotalBilled to 1000 leaves TotalBilledYTD, TotalBilledNY,
            /// TotalBilledMTD and TotalBilledNM untouched.
            /// </summary>
            internal System.Double TotalBilled;
            internal System.Double TotalBilledYTD;
            internal System.Double TotalBilledNY;
            internal System.Double TotalBilledMTD;
            internal System.Double TotalBilledNM;
            /// <summary>
            /// The Billed category families sit beside the TotalBilled family with no link between
            /// them. BilledLabor 400 plus BilledMaterial 600 does not make TotalBilled 1000 unless
            /// a caller sets it to 1000.
            /// </summary>
            internal System.Double BilledLabor;
            internal System.Double BilledLaborYTD;
            internal System.Double BilledLaborNY;
            internal System.Double BilledLaborMTD;
            internal System.Double BilledLaborNM;
            internal System.Double BilledMaterial;
            internal System.Double BilledMaterialYTD;
            internal System.Double BilledMaterialNY;
            internal System.Double BilledMaterialMTD;
            internal System.Double BilledMaterialNM;
            internal System.Double BilledSubcontract;
            internal System.Double BilledSubcontractYTD;
            internal System.Double BilledSubcontractNY;
            internal System.Double BilledSubcontractMTD;
            internal System.Double BilledSubcontractNM;
            internal System.Double BilledEquipment;
            internal System.Double BilledEquipmentYTD;
            internal System.Double BilledEquipmentNY;
            internal System.Double BilledEquipmentMTD;
            internal System.Double BilledEquipmentNM;
            internal System.Double BilledOverhead;
            internal System.Double BilledOverheadYTD;
            internal System.Double BilledOverheadNY;
            internal System.Double BilledOverheadMTD;
            internal System.Double BilledOverheadNM;
            internal System.Double BilledOther;
            internal System.Double BilledOtherYTD;
            internal System.Double BilledOtherNY;
            internal System.Double BilledOtherMTD;
            internal System.Double BilledOtherNM;
            /// <summary>
            /// PercentBilled is a single stored double with no range check. Whatever scale the
            /// caller uses, for example 0.25 or 25 for a quarter, is kept as is. It is not worked
            /// out here from TotalBilled and RevisedContract.
            /// </summary>
            internal System.Double PercentBilled;
            internal System.Double CashReceipt;
            internal System.Double CashReceiptYTD;
            internal System.Double CashReceiptNY;
            internal System.Double CashReceiptMTD;
            internal System.Double CashReceiptNM;
            /// <summary>
            /// The receivable adjustment families use shortened and unevenly spelled names, for
            /// example ReceivableAdjustmntLabr, RecvablAdjstmntLabrYTD and ReceivblAdjstmntLabrNY.
            /// Code that binds to these members by string must copy each spelling exactly as it
            /// stands.
            /// </summary>
            internal System.Double ReceivableAdjustment;
            internal System.Double ReceivableAdjustmentYTD;
            internal System.Double ReceivableAdjustmentNY;
            internal System.Double ReceivableAdjustmentMTD;
            internal System.Double ReceivableAdjustmentNM;
            internal System.Double ReceivableAdjustmntLabr;
            internal System.Double RecvablAdjstmntLabrYTD;
            internal System.Double ReceivblAdjstmntLabrNY;
            internal System.Double RecvablAdjstmntLabrMTD;
            internal System.Double ReceivblAdjstmntLabrNM;
            internal System.Double ReceivableAdjustmentMat;
            internal System.Double ReceivblAdjstmntMatYTD;
            internal System.Double ReceivablAdjstmntMatNY;
            internal System.Double ReceivblAdjstmntMatMTD;
            internal System.Double ReceivablAdjstmntMatNM;
            internal System.Double ReceivableAdjustmentSub;
            internal System.Double ReceivblAdjstmntSubYTD;
            internal System.Double ReceivablAdjstmntSubNY;
            internal System.Double ReceivblAdjstmntSubMTD;
            internal System.Double ReceivablAdjstmntSubNM;
            internal System.Double ReceivablAdjstmntEqpmnt;
            internal System.Double RecvblAdjstmntEqpmnYTD;
            internal System.Double RecvblAdjstmntEqpmntNY;
            internal System.Double RecvblAdjstmntEqpmnMTD;
            internal System.Double RecvblAdjstmntEqpmntNM;
            internal System.Double ReceivableAdjustmentOH;
            internal System.Double ReceivablAdjstmntOHYTD;
            internal System.Double ReceivableAdjstmntOHNY;
            internal System.Double ReceivablAdjstmntOHMTD;
            internal System.Double ReceivableAdjstmntOHNM;
            internal System.Double ReceivableAdjustmntOthr;
            internal System.Double RecvablAdjstmntOthrYTD;
            internal System.Double ReceivblAdjstmntOthrNY;
            internal System.Double RecvablAdjstmntOthrMTD;
            internal System.Double ReceivblAdjstmntOthrNM;
            /// <summary>
            /// UnitsBilled and its four variants follow the same five-suffix layout as the money
            /// families. They carry no link to RevisedUnitsContracted, so units billed can exceed
            /// units contracted without any check here.
            /// </summary>
            internal System.Double UnitsBilled;
            internal System.Double UnitsBilledYTD;
            internal System.Double UnitsBilledNY;
            internal System.Double UnitsBilledMTD;
            internal System.Double UnitsBilledNM;
            /// <summary>
            /// RetainageHeld, RetainageBilled and RetainageBalance are three separate fields.
            /// Setting RetainageHeld to 500 and RetainageBilled to 200 does not move
            /// RetainageBalance to 300. The balance changes only when its own setter is called.
            /// </summary>
            internal System.Double RetainageHeld;
            internal System.Double RetainageHeldYTD;
            internal System.Double RetainageHeldNY;
            internal System.Double RetainageHeldMTD;
            internal System.Double RetainageHeldNM;
            internal System.Double RetainageBilled;
            internal System.Double RetainageBilledYTD;
            internal System.Double RetainageBilledNY;
            internal System.Double RetainageBilledMTD;
            internal System.Double RetainageBilledNM;
            internal System.Double RetainageBalance;
            /// <summary>
            /// The tax retainage fields mirror the retainage fields, including a single
            /// TaxRetainageBalance with no suffix variants, and they are equally unlinked.
            /// TaxRetainageBalance changes only through its own setter.
            /// </summary>
            internal System.Double TaxRetainageHeld;
            internal System.Double TaxRetainageHeldYTD;
            internal System.Double TaxRetainageHeldNY;
            internal System.Double TaxRetainageHeldMTD;
            internal System.Double TaxRetainageHeldNM;
            internal System.Double TaxRetainageBilled;
            internal System.Double TaxRetainageBilledYTD;
            internal System.Double TaxRetainageBilledNY;
            internal System.Double TaxRetainageBilledMTD;
            internal System.Double TaxRetainageBilledNM;
            internal System.Double TaxRetainageBalance;
            internal System.Double TaxBilled;
            internal System.Double TaxBilledYTD;
            internal System.Double TaxBilledNY;
            internal System.Double TaxBilledMTD;
            internal System.Double TaxBilledNM;
            internal System.Double AddonBilled;
            internal System.Double AddonBilledYTD;
            internal System.Double AddonBilledNY;
            internal System.Double AddonBilledMTD;
            internal System.Double AddonBilledNM;
            internal System.Double DeductionBilled;
            internal System.Double DeductionBilledYTD;
            internal System.Double DeductionBilledNY;
            internal System.Double DeductionBilledMTD;
            internal System.Double DeductionBilledNM;
            /// <summary>
            /// LastInvoice and LastDraw are plain strings with no format check. LastInvoiceDate is
            /// nullable, so "no date" is null, separate from any real date. That differs from
            /// DateTimeStamp below, which always holds some DateTime.
            /// </summary>
            internal System.String LastInvoice;
            internal System.DateTime? LastInvoiceDate;
            internal System.String LastDraw;
            /// <summary>
            /// OperatorStamp and DateTimeStamp are stored like the other fields. Nothing in this
            /// class fills them automatically on change, so they keep their defaults, null and
            /// DateTime.MinValue, until a caller sets them.
            /// </summary>
            internal System.String OperatorStamp;
            internal System.DateTime DateTimeStamp;


            // End for CNContractItemDerived
        }
        /// <summary>
        /// The single backing instance for every property. It must stay a field: the setters assign
        /// to members such as _data.Contract in place, and C# rejects assigning to a member of a
        /// struct returned by a property or method, because that would change only a temporary
        /// copy.
        /// </summary>
        private CNContractItemDerivedData _data;
        #endregion

        #region Entity Fields
        // Start for CNContractItemDerived 
        public System.String Contract
        {
            // Returns the stored string, which is null until the setter or PrimaryKey has assigned
            // it.
            get
            {
                return _data.Contract;
            }
            // No equality check comes first, so assigning the value already held still raises
            // "Contract". Only "Contract" is raised here, not "PrimaryKey", even though the key
            // read afterwards reflects the new value.
            set
            {
                _data.Contract = value;
                // The notification name is a string literal. If the property is renamed, this
                // literal must be changed with it, or listeners and bindings keep receiving the
                // old name.
                OnPropertyChanged("Contract");
            }
        }
        public System.String ContractItem
        {
            get
            {
                return _data.ContractItem;
            }
            // Mirrors the Contract setter. It stores first and notifies second, so a listener that
            // reads ContractItem or PrimaryKey inside its handler already sees the new value.
            set
            {
                _data.ContractItem = value;
                OnPropertyChanged("ContractItem");
            }
        }
        /// <summary>
        /// The property block from here to the end follows one pattern: the getter returns the
        /// matching _data member, and the setter stores the value and then raises the property's
        /// own name.
        /// </summary>
        public System.Double ApprovedContractChanges
        {
            get
            {
                return _data.ApprovedContractChanges;
            }
            // Any double is accepted, including negatives, NaN and infinities. A NaN stored here
            // stays NaN, and NaN compares unequal even to itself, so equality tests on this value
            // then fail.
            set
            {
                _data.ApprovedContractChanges = value;
                OnPropertyChanged("ApprovedContractChanges");
            }
        }
        public System.Double ApprovedCntrctChngsLab
        {
            get
            {
                return _data.ApprovedCntrctChngsLab;
            }
            set
            {
                _data.ApprovedCntrctChngsLab = value;
                OnPropertyChanged("ApprovedCntrctChngsLab");
            }
        }
        public System.Double ApprovedCntrctChngsMat
        {
            get
            {
                return _data.ApprovedCntrctChngsMat;
            }
            set
            {
                _data.ApprovedCntrctChngsMat = value;
                OnPropertyChanged("ApprovedCntrctChngsMat");
            }
        }
        public System.Double ApprovedCntrctChngsSub
        {
            get
            {
                return _data.ApprovedCntrctChngsSub;
            }
            set
            {
                _data.ApprovedCntrctChngsSub = value;
                OnPropertyChanged("ApprovedCntrctChngsSub");
            }
        }
        /// <summary>
        /// The property name ApprvdCntrctChngsEqpmn is spelled differently from its neighbours.
        /// Both the _data member and the notification string use this same spelling, so binding
        /// code must match it letter for letter.
        /// </summary>
        public System.Double ApprvdCntrctChngsEqpmn
        {
            get
            {
                return _data.ApprvdCntrctChngsEqpmn;
            }
            set
            {
                _data.ApprvdCntrctChngsEqpmn = value;
                OnPropertyChanged("ApprvdCntrctChngsEqpmn");
            }
        }
        public System.Double ApprovedContrctChngsOH
        {
            get
            {
                return _data.ApprovedContrctChngsOH;
            }
            set
            {
                _data.ApprovedContrctChngsOH = value;
                OnPropertyChanged("ApprovedContrctChngsOH");
            }
        }
        public System.Double ApprovedCntrctChngsOth
        {
            get
            {
                return _data.ApprovedCntrctChngsOth;
            }
            set
            {
                _data.ApprovedCntrctChngsOth = value;
                OnPropertyChanged("ApprovedCntrctChngsOth");
            }
        }
        /// <summary>
        /// Setting RevisedContract raises only "RevisedContract". A view showing both this and one
        /// of its breakdown fields must listen for each name, because updating one never signals
        /// the other.
        /// </summary>
        public System.Double RevisedContract
        {
            get
            {
                return _data.RevisedContract;
            }
            set
            {
                _data.RevisedContract = value;
                OnPropertyChanged("RevisedContract");
            }
        }
        public System.Double RevisedContractLabor
        {
            get
            {
                return _data.RevisedContractLabor;
            }
            set
            {
                _data.RevisedContractLabor = value;
                OnPropertyChanged("RevisedContractLabor");
            }
        }
        public System.Double RevisedContractMaterial
        {
            get
            {
                return _data.RevisedContractMaterial;
            }
            set
            {
                _data.RevisedContractMaterial = value;
                OnPropertyChanged("RevisedContractMaterial");
            }
        }
        public System.Double RevisedContractSbcntrct
        {
            get
            {
                return _data.RevisedContractSbcntrct;
            }
            set
            {
                _data.RevisedContractSbcntrct = value;
                OnPropertyChanged("RevisedContractSbcntrct");
            }
        }
        public System.Double RevisedContractEquipmnt
        {
            get
            {
                return _data.RevisedContractEquipmnt;
            }
            set
            {
                _data.RevisedContractEquipmnt = value;
                OnPropertyChanged("RevisedContractEquipmnt");
            }
        }
        public System.Double RevisedContractOverhead
        {
            get
            {
                return _data.RevisedContractOverhead;
            }
            set
            {
                _data.RevisedContractOverhead = value;
                OnPropertyChanged("RevisedContractOverhead");
            }
        }
        public System.Double RevisedContractOther
        {
            get
            {
                return _data.RevisedContractOther;
            }
            set
            {
                _data.RevisedContractOther = value;
                OnPropertyChanged("RevisedContractOther");
            }
        }
        /// <summary>
        /// Holds unit changes separately from RevisedUnitsContracted. Setting ApprovedUnitChanges
        /// to 10 does not add 10 to RevisedUnitsContracted.
        /// </summary>
        public System.Double ApprovedUnitChanges
        {
            get
            {
                return _data.ApprovedUnitChanges;
            }
            set
            {
                _data.ApprovedUnitChanges = value;
                OnPropertyChanged("ApprovedUnitChanges");
            }
        }
        public System.Double RevisedUnitsContracted
        {
            get
            {
                return _data.RevisedUnitsContracted;
            }
            set
            {
                _data.RevisedUnitsContracted = value;
                OnPropertyChanged("RevisedUnitsContracted");
            }
        }
        /// <summary>
        /// Values are binary doubles, so sums built from them can carry tiny errors. For example,
        /// 0.1 plus 0.2 gives 0.30000000000000004, not 0.3. Code that totals these fields and
        /// compares the result should round or use a tolerance.
        /// </summary>
        public System.Double TotalBilled
        {
            get
            {
                return _data.TotalBilled;
            }
            // Every write raises "TotalBilled" even when the value is unchanged. A loop that
            // reassigns many fields with the same values still sends one notification per
            // assignment.
            set
            {
                _data.TotalBilled = value;
                OnPropertyChanged("TotalBilled");
            }
        }
        public System.Double TotalBilledYTD
        {
            get
            {
                return _data.TotalBilledYTD;
            }
            set
            {
                _data.TotalBilledYTD = value;
                OnPropertyChanged("TotalBilledYTD");
            }
        }
        public System.Double TotalBilledNY
        {
            get
            {
                return _data.TotalBilledNY;
            }
            set
            {
                _data.TotalBilledNY = value;
                OnPropertyChanged("TotalBilledNY");
            }
        }
        public System.Double TotalBilledMTD
        {
            get
            {
                return _data.TotalBilledMTD;
            }
            set
            {
                _data.TotalBilledMTD = value;
                OnPropertyChanged("TotalBilledMTD");
            }
        }
        public System.Double TotalBilledNM
        {
            get
            {
                return _data.TotalBilledNM;
            }
            set
            {
                _data.TotalBilledNM = value;
                OnPropertyChanged("TotalBilledNM");
            }
        }
        /// <summary>
        /// The Billed category families (Labor, Material, Subcontract, Equipment, Overhead, Other)
        /// each repeat the five-suffix layout. That is thirty stored doubles in all, each with its
        /// own setter and notification name.
        /// </summary>
        public System.Double BilledLabor
        {
            get
            {
                return _data.BilledLabor;
            }
            set
            {
                _data.BilledLabor = value;
                OnPropertyChanged("BilledLabor");
            }
        }
        public System.Double BilledLaborYTD
        {
            get
            {
                return _data.BilledLaborYTD;
            }
            set
            {
                _data.BilledLaborYTD = value;
                OnPropertyChanged("BilledLaborYTD");
            }
        }
        public System.Double BilledLaborNY
        {
            get
            {
                return _data.BilledLaborNY;
            }
            set
            {
                _data.BilledLaborNY = value;
                OnPropertyChanged("BilledLaborNY");
            }
        }
        public System.Double BilledLaborMTD
        {
            get
            {
                return _data.BilledLaborMTD;
            }
            set
            {
                _data.BilledLaborMTD = value;
                OnPropertyChanged("BilledLaborMTD");
            }
        }
        public System.Double BilledLaborNM
        {
            get
            {
                return _data.BilledLaborNM;
            }
            set
            {
                _data.BilledLaborNM = value;
                OnPropertyChanged("BilledLaborNM");
            }
        }
        public System.Double BilledMaterial
        {
            get
            {
                return _data.BilledMaterial;
            }
            set
            {
                _data.BilledMaterial = value;
                OnPropertyChanged("BilledMaterial");
            }
        }

        /// <summary>
        /// BilledMaterialYTD is stored on its own. Raising BilledMaterial from 100 to 150 does not
        /// add 50 here, so any running figure must be computed and assigned by the caller.
        /// </summary>
        public System.Double BilledMaterialYTD
        {
            get
            {
                return _data.BilledMaterialYTD;
            }
            set
            {
                _data.BilledMaterialYTD = value;
                OnPropertyChanged("BilledMaterialYTD");
            }
        }
        public System.Double BilledMaterialNY
        {
            get
            {
                return _data.BilledMaterialNY;
            }
            set
            {
                _data.BilledMaterialNY = value;
                OnPropertyChanged("BilledMaterialNY");
            }
        }
        public System.Double BilledMaterialMTD
        {
            get
            {
                return _data.BilledMaterialMTD;
            }
            set
            {
                _data.BilledMaterialMTD = value;
                OnPropertyChanged("BilledMaterialMTD");
            }
        }
        public System.Double BilledMaterialNM
        {
            get
            {
                return _data.BilledMaterialNM;
            }
            set
            {
                _data.BilledMaterialNM = value;
                OnPropertyChanged("BilledMaterialNM");
            }
        }
        /// <summary>
        /// The subcontract billing family follows the same independent five-field pattern as the
        /// other Billed families.
        /// </summary>
        public System.Double BilledSubcontract
        {
            get
            {
                return _data.BilledSubcontract;
            }
            set
            {
                _data.BilledSubcontract = value;
                OnPropertyChanged("BilledSubcontract");
            }
        }
        public System.Double BilledSubcontractYTD
        {
            get
            {
                return _data.BilledSubcontractYTD;
            }
            set
            {
                _data.BilledSubcontractYTD = value;
                OnPropertyChanged("BilledSubcontractYTD");
            }
        }
        public System.Double BilledSubcontractNY
        {
            get
            {
                return _data.BilledSubcontractNY;
            }
            set
            {
                _data.BilledSubcontractNY = value;
                OnPropertyChanged("BilledSubcontractNY");
            }
        }
        public System.Double BilledSubcontractMTD
        {
            get
            {
                return _data.BilledSubcontractMTD;
            }
            set
            {
                _data.BilledSubcontractMTD = value;
                OnPropertyChanged("BilledSubcontractMTD");
            }
        }
        public System.Double BilledSubcontractNM
        {
            get
            {
                return _data.BilledSubcontractNM;
            }
            set
            {
                _data.BilledSubcontractNM = value;
                OnPropertyChanged("BilledSubcontractNM");
            }
        }
        /// <summary>
        /// The equipment billing family spells Equipment in full, unlike the contract and
        /// receivable fields that shorten it. Code that maps names between families must handle the
        /// two spellings.
        /// </summary>
        public System.Double BilledEquipment
        {
            get
            {
                return _data.BilledEquipment;
            }
            set
            {
                _data.BilledEquipment = value;
                OnPropertyChanged("BilledEquipment");
            }
        }
        public System.Double BilledEquipmentYTD
        {
            get
            {
                return _data.BilledEquipmentYTD;
            }
            set
            {
                _data.BilledEquipmentYTD = value;
                OnPropertyChanged("BilledEquipmentYTD");
            }
        }
        public System.Double BilledEquipmentNY
        {
            get
            {
                return _data.BilledEquipmentNY;
            }
            set
            {
                _data.BilledEquipmentNY = value;
                OnPropertyChanged("BilledEquipmentNY");
            }
        }
        public System.Double BilledEquipmentMTD
        {
            get
            {
                return _data.BilledEquipmentMTD;
            }
            set
            {
                _data.BilledEquipmentMTD = value;
                OnPropertyChanged("BilledEquipmentMTD");
            }
        }
        public System.Double BilledEquipmentNM
        {
            get
            {
                return _data.BilledEquipmentNM;
            }
            set
            {
                _data.BilledEquipmentNM = value;
                OnPropertyChanged("BilledEquipmentNM");
            }
        }
        /// <summary>
        /// Overhead billing is spelled out here, while the matching approved-change and receivable
        /// members use OH. The difference is only in names; storage and notification work the same
        /// way.
        /// </summary>
        public System.Double BilledOverhead
        {
            get
            {
                return _data.BilledOverhead;
            }
            set
            {
                _data.BilledOverhead = value;
                OnPropertyChanged("BilledOverhead");
            }
        }
        public System.Double BilledOverheadYTD
        {
            get
            {
                return _data.BilledOverheadYTD;
            }
            set
            {
                _data.BilledOverheadYTD = value;
                OnPropertyChanged("BilledOverheadYTD");
            }
        }
        public System.Double BilledOverheadNY
        {
            get
            {
                return _data.BilledOverheadNY;
            }
            set
            {
                _data.BilledOverheadNY = value;
                OnPropertyChanged("BilledOverheadNY");
            }
        }
        public System.Double BilledOverheadMTD
        {
            get
            {
                return _data.BilledOverheadMTD;
            }
            set
            {
                _data.BilledOverheadMTD = value;
                OnPropertyChanged("BilledOverheadMTD");
            }
        }
        public System.Double BilledOverheadNM
        {
            get
            {
                return _data.BilledOverheadNM;
            }
            set
            {
                _data.BilledOverheadNM = value;
                OnPropertyChanged("BilledOverheadNM");
            }
        }
        /// <summary>
        /// The Other billing family is the last of the Billed categories. Like the rest, it adds
        /// nothing into TotalBilled.
        /// </summary>
        public System.Double BilledOther
        {
            get
            {
                return _data.BilledOther;
            }
            set
            {
                _data.BilledOther = value;
                OnPropertyChanged("BilledOther");
            }
        }
        public System.Double BilledOtherYTD
        {
            get
            {
                return _data.BilledOtherYTD;
            }
            set
            {
                _data.BilledOtherYTD = value;
                OnPropertyChanged("BilledOtherYTD");
            }
        }
        public System.Double BilledOtherNY
        {
            get
            {
                return _data.BilledOtherNY;
            }
            set
            {
                _data.BilledOtherNY = value;
                OnPropertyChanged("BilledOtherNY");
            }
        }
        public System.Double BilledOtherMTD
        {
            get
            {
                return _data.BilledOtherMTD;
            }
            set
            {
                _data.BilledOtherMTD = value;
                OnPropertyChanged("BilledOtherMTD");
            }
        }
        public System.Double BilledOtherNM
        {
            get
            {
                return _data.BilledOtherNM;
            }
            set
            {
                _data.BilledOtherNM = value;
                OnPropertyChanged("BilledOtherNM");
            }
        }
        /// <summary>
        /// The getter returns the stored number unchanged. With a zero revised contract, nothing
        /// here divides, so no division-by-zero or NaN can come from this class itself.
        /// </summary>
        public System.Double PercentBilled
        {
            get
            {
                return _data.PercentBilled;
            }
            // Stores the value and raises "PercentBilled". Changing TotalBilled or RevisedContract
            // later does not refresh this value or raise this name.
            set
            {
                _data.PercentBilled = value;
                OnPropertyChanged("PercentBilled");
            }
        }
        /// <summary>
        /// The CashReceipt family holds its own five figures. A receipt of 250 set here does not
        /// reduce any billed or receivable field.
        /// </summary>
        public System.Double CashReceipt
        {
            get
            {
                return _data.CashReceipt;
            }
            set
            {
                _data.CashReceipt = value;
                OnPropertyChanged("CashReceipt");
            }
        }
        public System.Double CashReceiptYTD
        {
            get
            {
                return _data.CashReceiptYTD;
            }
            set
            {
                _data.CashReceiptYTD = value;
                OnPropertyChanged("CashReceiptYTD");
            }
        }
        public System.Double CashReceiptNY
        {
            get
            {
                return _data.CashReceiptNY;
            }
            set
            {
                _data.CashReceiptNY = value;
                OnPropertyChanged("CashReceiptNY");
            }
        }
        public System.Double CashReceiptMTD
        {
            get
            {
                return _data.CashReceiptMTD;
            }
            set
            {
                _data.CashReceiptMTD = value;
                OnPropertyChanged("CashReceiptMTD");
            }
        }
        public System.Double CashReceiptNM
        {
            get
            {
                return _data.CashReceiptNM;
            }
            set
            {
                _data.CashReceiptNM = value;
                OnPropertyChanged("CashReceiptNM");
            }
        }
        /// <summary>
        /// The total receivable adjustment and its six category breakdowns, each with five suffixed
        /// variants, make up thirty-five independent fields. As with billing, the categories are
        /// not summed into ReceivableAdjustment.
        /// </summary>
        public System.Double ReceivableAdjustment
        {
            get
            {
                return _data.ReceivableAdjustment;
            }
            set
            {
                _data.ReceivableAdjustment = value;
                OnPropertyChanged("ReceivableAdjustment");
            }
        }
        public System.Double ReceivableAdjustmentYTD
        {
            get
            {
                return _data.ReceivableAdjustmentYTD;
            }
            set
            {
                _data.ReceivableAdjustmentYTD = value;
                OnPropertyChanged("ReceivableAdjustmentYTD");
            }
        }
        public System.Double ReceivableAdjustmentNY
        {
            get
            {
                return _data.ReceivableAdjustmentNY;
            }
            set
            {
                _data.ReceivableAdjustmentNY = value;
                OnPropertyChanged("ReceivableAdjustmentNY");
            }
        }
        public System.Double ReceivableAdjustmentMTD
        {
            get
            {
                return _data.ReceivableAdjustmentMTD;
            }
            set
            {
                _data.ReceivableAdjustmentMTD = value;
                OnPropertyChanged("ReceivableAdjustmentMTD");
            }
        }
        public System.Double ReceivableAdjustmentNM
        {
            get
            {
                return _data.ReceivableAdjustmentNM;
            }
            set
            {
                _data.ReceivableAdjustmentNM = value;
                OnPropertyChanged("ReceivableAdjustmentNM");
            }
        }
        public System.Double ReceivableAdjustmntLabr
        {
            get
            {
                return _data.ReceivableAdjustmntLabr;
            }
            set
            {
                _data.ReceivableAdjustmntLabr = value;
                OnPropertyChanged("ReceivableAdjustmntLabr");
            }
        }
        /// <summary>
        /// Spelled RecvablAdjstmntLabrYTD, while its NY sibling is ReceivblAdjstmntLabrNY. Each
        /// property's name, its _data member and its notification string agree with one another, so
        /// the spelling only matters to outside code that names the member.
        /// </summary>
        public System.Double RecvablAdjstmntLabrYTD
        {
            get
            {
                return _data.RecvablAdjstmntLabrYTD;
            }
            set
            {
                _data.RecvablAdjstmntLabrYTD = value;
                OnPropertyChanged("RecvablAdjstmntLabrYTD");
            }
        }
        public System.Double ReceivblAdjstmntLabrNY
        {
            get
            {
                return _data.ReceivblAdjstmntLabrNY;
            }
            set
            {
                _data.ReceivblAdjstmntLabrNY = value;
                OnPropertyChanged("ReceivblAdjstmntLabrNY");
            }
        }
        public System.Double RecvablAdjstmntLabrMTD
        {
            get
            {
                return _data.RecvablAdjstmntLabrMTD;
            }
            set
            {
                _data.RecvablAdjstmntLabrMTD = value;
                OnPropertyChanged("RecvablAdjstmntLabrMTD");
            }
        }
        public System.Double ReceivblAdjstmntLabrNM
        {
            get
            {
                return _data.ReceivblAdjstmntLabrNM;
            }
            set
            {
                _data.ReceivblAdjstmntLabrNM = value;
                OnPropertyChanged("ReceivblAdjstmntLabrNM");
            }
        }
        /// <summary>
        /// Material adjustments mix the prefixes Receivable, Receivbl and Receivabl across the five
        /// variants. Search for the whole family by the Mat part of the name, not by prefix.
        /// </summary>
        public System.Double ReceivableAdjustmentMat
        {
            get
            {
                return _data.ReceivableAdjustmentMat;
            }
            set
            {
                _data.ReceivableAdjustmentMat = value;
                OnPropertyChanged("ReceivableAdjustmentMat");
            }
        }
        public System.Double ReceivblAdjstmntMatYTD
        {
            get
            {
                return _data.ReceivblAdjstmntMatYTD;
            }
            set
            {
                _data.ReceivblAdjstmntMatYTD = value;
                OnPropertyChanged("ReceivblAdjstmntMatYTD");
            }
        }
        public System.Double ReceivablAdjstmntMatNY
        {
            get
            {
                return _data.ReceivablAdjstmntMatNY;
            }
            set
            {
                _data.ReceivablAdjstmntMatNY = value;
                OnPropertyChanged("ReceivablAdjstmntMatNY");
            }
        }
        public System.Double ReceivblAdjstmntMatMTD
        {
            get
            {
                return _data.ReceivblAdjstmntMatMTD;
            }
            set
            {
                _data.ReceivblAdjstmntMatMTD = value;
                OnPropertyChanged("ReceivblAdjstmntMatMTD");
            }
        }
        public System.Double ReceivablAdjstmntMatNM
        {
            get
            {
                return _data.ReceivablAdjstmntMatNM;
            }
            set
            {
                _data.ReceivablAdjstmntMatNM = value;
                OnPropertyChanged("ReceivablAdjstmntMatNM");
            }
        }
        public System.Double ReceivableAdjustmentSub
        {
            get
            {
                return _data.ReceivableAdjustmentSub;
            }
            set
            {
                _data.ReceivableAdjustmentSub = value;
                OnPropertyChanged("ReceivableAdjustmentSub");
            }
        }
        public System.Double ReceivblAdjstmntSubYTD
        {
            get
            {
                return _data.ReceivblAdjstmntSubYTD;
            }
            set
            {
                _data.ReceivblAdjstmntSubYTD = value;
                OnPropertyChanged("ReceivblAdjstmntSubYTD");
            }
        }
        public System.Double ReceivablAdjstmntSubNY
        {
            get
            {
                return _data.ReceivablAdjstmntSubNY;
            }
            set
            {
                _data.ReceivablAdjstmntSubNY = value;
                OnPropertyChanged("ReceivablAdjstmntSubNY");
            }
        }
        public System.Double ReceivblAdjstmntSubMTD
        {
            get
            {
                return _data.ReceivblAdjstmntSubMTD;
            }
            set
            {
                _data.ReceivblAdjstmntSubMTD = value;
                OnPropertyChanged("ReceivblAdjstmntSubMTD");
            }
        }
        public System.Double ReceivablAdjstmntSubNM
        {
            get
            {
                return _data.ReceivablAdjstmntSubNM;
            }
            set
            {
                _data.ReceivablAdjstmntSubNM = value;
                OnPropertyChanged("ReceivablAdjstmntSubNM");
            }
        }
        /// <summary>
        /// Equipment adjustments shorten to Eqpmnt or Eqpmn depending on the variant, for example
        /// RecvblAdjstmntEqpmnYTD and RecvblAdjstmntEqpmntNY. Each string literal in
        /// OnPropertyChanged matches its own property exactly.
        /// </summary>
        public System.Double ReceivablAdjstmntEqpmnt
        {
            get
            {
                return _data.ReceivablAdjstmntEqpmnt;
            }
            set
            {
                _data.ReceivablAdjstmntEqpmnt = value;
                OnPropertyChanged("ReceivablAdjstmntEqpmnt");
            }
        }
        public System.Double RecvblAdjstmntEqpmnYTD
        {
            get
            {
                return _data.RecvblAdjstmntEqpmnYTD;
            }
            set
            {
                _data.RecvblAdjstmntEqpmnYTD = value;
                OnPropertyChanged("RecvblAdjstmntEqpmnYTD");
            }
        }
        public System.Double RecvblAdjstmntEqpmntNY
        {
            get
            {
                return _data.RecvblAdjstmntEqpmntNY;
            }
            set
            {
                _data.RecvblAdjstmntEqpmntNY = value;
                OnPropertyChanged("RecvblAdjstmntEqpmntNY");
            }
        }
        public System.Double RecvblAdjstmntEqpmnMTD
        {
            get
            {
                return _data.RecvblAdjstmntEqpmnMTD;
            }
            set
            {
                _data.RecvblAdjstmntEqpmnMTD = value;
                OnPropertyChanged("RecvblAdjstmntEqpmnMTD");
            }
        }
        public System.Double RecvblAdjstmntEqpmntNM
        {
            get
            {
                return _data.RecvblAdjstmntEqpmntNM;
            }
            set
            {
                _data.RecvblAdjstmntEqpmntNM = value;
                OnPropertyChanged("RecvblAdjstmntEqpmntNM");
            }
        }
        /// <summary>
        /// The overhead adjustment family uses OH. Like every other field, writing it leaves
        /// ReceivableAdjustment unchanged.
        /// </summary>
        public System.Double ReceivableAdjustmentOH
        {
            get
            {
                return _data.ReceivableAdjustmentOH;
            }
            set
            {
                _data.ReceivableAdjustmentOH = value;
                OnPropertyChanged("ReceivableAdjustmentOH");
            }
        }
        public System.Double ReceivablAdjstmntOHYTD
        {
            get
            {
                return _data.ReceivablAdjstmntOHYTD;
            }
            set
            {
                _data.ReceivablAdjstmntOHYTD = value;
                OnPropertyChanged("ReceivablAdjstmntOHYTD");
            }
        }
        public System.Double ReceivableAdjstmntOHNY
        {
            get
            {
                return _data.ReceivableAdjstmntOHNY;
            }
            set
            {
                _data.ReceivableAdjstmntOHNY = value;
                OnPropertyChanged("ReceivableAdjstmntOHNY");
            }
        }
        public System.Double ReceivablAdjstmntOHMTD
        {
            get
            {
                return _data.ReceivablAdjstmntOHMTD;
            }
            set
            {
                _data.ReceivablAdjstmntOHMTD = value;
                OnPropertyChanged("ReceivablAdjstmntOHMTD");
            }
        }
        public System.Double ReceivableAdjstmntOHNM
        {
            get
            {
                return _data.ReceivableAdjstmntOHNM;
            }
            set
            {
                _data.ReceivableAdjstmntOHNM = value;
                OnPropertyChanged("ReceivableAdjstmntOHNM");
            }
        }
        /// <summary>
        /// The last receivable adjustment category. After the receivable fields come the unit,
        /// retainage and tax families.
        /// </summary>
        public System.Double ReceivableAdjustmntOthr
        {
            get
            {
                return _data.ReceivableAdjustmntOthr;
            }
            set
            {
                _data.ReceivableAdjustmntOthr = value;
                OnPropertyChanged("ReceivableAdjustmntOthr");
            }
        }
        public System.Double RecvablAdjstmntOthrYTD
        {
            get
            {
                return _data.RecvablAdjstmntOthrYTD;
            }
            set
            {
                _data.RecvablAdjstmntOthrYTD = value;
                OnPropertyChanged("RecvablAdjstmntOthrYTD");
            }
        }
        public System.Double ReceivblAdjstmntOthrNY
        {
            get
            {
                return _data.ReceivblAdjstmntOthrNY;
            }
            set
            {
                _data.ReceivblAdjstmntOthrNY = value;
                OnPropertyChanged("ReceivblAdjstmntOthrNY");
            }
        }
        public System.Double RecvablAdjstmntOthrMTD
        {
            get
            {
                return _data.RecvablAdjstmntOthrMTD;
            }
            set
            {
                _data.RecvablAdjstmntOthrMTD = value;
                OnPropertyChanged("RecvablAdjstmntOthrMTD");
            }
        }
        public System.Double ReceivblAdjstmntOthrNM
        {
            get
            {
                return _data.ReceivblAdjstmntOthrNM;
            }
            set
            {
                _data.ReceivblAdjstmntOthrNM = value;
                OnPropertyChanged("ReceivblAdjstmntOthrNM");
            }
        }
        /// <summary>
        /// Units billed are stored as doubles. A value such as 3.75 keeps its fraction, and no link
        /// to UnitsBilledYTD or the contracted units is kept.
        /// </summary>
        public System.Double UnitsBilled
        {
            get
            {
                return _data.UnitsBilled;
            }
            set
            {
                _data.UnitsBilled = value;
                OnPropertyChanged("UnitsBilled");
            }
        }
        public System.Double UnitsBilledYTD
        {
            get
            {
                return _data.UnitsBilledYTD;
            }
            set
            {
                _data.UnitsBilledYTD = value;
                OnPropertyChanged("UnitsBilledYTD");
            }
        }
        public System.Double UnitsBilledNY
        {
            get
            {
                return _data.UnitsBilledNY;
            }
            set
            {
                _data.UnitsBilledNY = value;
                OnPropertyChanged("UnitsBilledNY");
            }
        }
        public System.Double UnitsBilledMTD
        {
            get
            {
                return _data.UnitsBilledMTD;
            }
            set
            {
                _data.UnitsBilledMTD = value;
                OnPropertyChanged("UnitsBilledMTD");
            }
        }
        public System.Double UnitsBilledNM
        {
            get
            {
                return _data.UnitsBilledNM;
            }
            set
            {
                _data.UnitsBilledNM = value;
                OnPropertyChanged("UnitsBilledNM");
            }
        }
        /// <summary>
        /// RetainageHeld opens the retainage block. Each held and billed family is five independent
        /// fields, and a single balance field follows the billed family.
        /// </summary>
        public System.Double RetainageHeld
        {
            get
            {
                return _data.RetainageHeld;
            }
            set
            {
                _data.RetainageHeld = value;
                OnPropertyChanged("RetainageHeld");
            }
        }
        public System.Double RetainageHeldYTD
        {
            get
            {
                return _data.RetainageHeldYTD;
            }
            set
            {
                _data.RetainageHeldYTD = value;
                OnPropertyChanged("RetainageHeldYTD");
            }
        }
        public System.Double RetainageHeldNY
        {
            get
            {
                return _data.RetainageHeldNY;
            }
            set
            {
                _data.RetainageHeldNY = value;
                OnPropertyChanged("RetainageHeldNY");
            }
        }
        public System.Double RetainageHeldMTD
        {
            get
            {
                return _data.RetainageHeldMTD;
            }
            set
            {
                _data.RetainageHeldMTD = value;
                OnPropertyChanged("RetainageHeldMTD");
            }
        }
        public System.Double RetainageHeldNM
        {
            get
            {
                return _data.RetainageHeldNM;
            }
            set
            {
                _data.RetainageHeldNM = value;
                OnPropertyChanged("RetainageHeldNM");
            }
        }
        /// <summary>
        /// RetainageBilled and its variants are not taken away from RetainageHeld anywhere in this
        /// class. Billing 100 of retainage leaves RetainageHeld as it was.
        /// </summary>
        public System.Double RetainageBilled
        {
            get
            {
                return _data.RetainageBilled;
            }
            set
            {
                _data.RetainageBilled = value;
                OnPropertyChanged("RetainageBilled");
            }
        }
        public System.Double RetainageBilledYTD
        {
            get
            {
                return _data.RetainageBilledYTD;
            }
            set
            {
                _data.RetainageBilledYTD = value;
                OnPropertyChanged("RetainageBilledYTD");
            }
        }
        public System.Double RetainageBilledNY
        {
            get
            {
                return _data.RetainageBilledNY;
            }
            set
            {
                _data.RetainageBilledNY = value;
                OnPropertyChanged("RetainageBilledNY");
            }
        }
        public System.Double RetainageBilledMTD
        {
            get
            {
                return _data.RetainageBilledMTD;
            }
            set
            {
                _data.RetainageBilledMTD = value;
                OnPropertyChanged("RetainageBilledMTD");
            }
        }
        public System.Double RetainageBilledNM
        {
            get
            {
                return _data.RetainageBilledNM;
            }
            set
            {
                _data.RetainageBilledNM = value;
                OnPropertyChanged("RetainageBilledNM");
            }
        }
        /// <summary>
        /// RetainageBalance has no suffixed variants and no computed getter. It returns whatever
        /// was last assigned, 0 on a fresh entity, whatever the held and billed fields show.
        /// </summary>
        public System.Double RetainageBalance
        {
            get
            {
                return _data.RetainageBalance;
            }
            set
            {
                _data.RetainageBalance = value;
                OnPropertyChanged("RetainageBalance");
            }
        }
        /// <summary>
        /// The tax retainage held family mirrors RetainageHeld field for field, with its own
        /// storage and notification names.
        /// </summary>
        public System.Double TaxRetainageHeld
        {
            get
            {
                return _data.TaxRetainageHeld;
            }
            set
            {
                _data.TaxRetainageHeld = value;
                OnPropertyChanged("TaxRetainageHeld");
            }
        }
        public System.Double TaxRetainageHeldYTD
        {
            get
            {
                return _data.TaxRetainageHeldYTD;
            }
            set
            {
                _data.TaxRetainageHeldYTD = value;
                OnPropertyChanged("TaxRetainageHeldYTD");
            }
        }
        public System.Double TaxRetainageHeldNY
        {
            get
            {
                return _data.TaxRetainageHeldNY;
            }
            set
            {
                _data.TaxRetainageHeldNY = value;
                OnPropertyChanged("TaxRetainageHeldNY");
            }
        }
        public System.Double TaxRetainageHeldMTD
        {
            get
            {
                return _data.TaxRetainageHeldMTD;
            }
            set
            {
                _data.TaxRetainageHeldMTD = value;
                OnPropertyChanged("TaxRetainageHeldMTD");
            }
        }
        public System.Double TaxRetainageHeldNM
        {
            get
            {
                return _data.TaxRetainageHeldNM;
            }
            set
            {
                _data.TaxRetainageHeldNM = value;
                OnPropertyChanged("TaxRetainageHeldNM");
            }
        }
        public System.Double TaxRetainageBilled
        {
            get
            {
                return _data.TaxRetainageBilled;
            }
            set
            {
                _data.TaxRetainageBilled = value;
                OnPropertyChanged("TaxRetainageBilled");
            }
        }
        public System.Double TaxRetainageBilledYTD
        {
            get
            {
                return _data.TaxRetainageBilledYTD;
            }
            set
            {
                _data.TaxRetainageBilledYTD = value;
                OnPropertyChanged("TaxRetainageBilledYTD");
            }
        }
        public System.Double TaxRetainageBilledNY
        {
            get
            {
                return _data.TaxRetainageBilledNY;
            }
            set
            {
                _data.TaxRetainageBilledNY = value;
                OnPropertyChanged("TaxRetainageBilledNY");
            }
        }
        public System.Double TaxRetainageBilledMTD
        {
            get
            {
                return _data.TaxRetainageBilledMTD;
            }
            set
            {
                _data.TaxRetainageBilledMTD = value;
                OnPropertyChanged("TaxRetainageBilledMTD");
            }
        }
        public System.Double TaxRetainageBilledNM
        {
            get
            {
                return _data.TaxRetainageBilledNM;
            }
            set
            {
                _data.TaxRetainageBilledNM = value;
                OnPropertyChanged("TaxRetainageBilledNM");
            }
        }
        /// <summary>
        /// TaxRetainageBalance, like RetainageBalance, is set directly. Its getter does no
        /// arithmetic over the tax held and billed fields.
        /// </summary>
        public System.Double TaxRetainageBalance
        {
            get
            {
                return _data.TaxRetainageBalance;
            }
            set
            {
                _data.TaxRetainageBalance = value;
                OnPropertyChanged("TaxRetainageBalance");
            }
        }
        /// <summary>
        /// TaxBilled and its variants stand apart from TotalBilled. Setting TaxBilled to 80 does
        /// not raise TotalBilled by 80.
        /// </summary>
        public System.Double TaxBilled
        {
            get
            {
                return _data.TaxBilled;
            }
            set
            {
                _data.TaxBilled = value;
                OnPropertyChanged("TaxBilled");
            }
        }
        public System.Double TaxBilledYTD
        {
            get
            {
                return _data.TaxBilledYTD;
            }
            set
            {
                _data.TaxBilledYTD = value;
                OnPropertyChanged("TaxBilledYTD");
            }
        }
        public System.Double TaxBilledNY
        {
            get
            {
                return _data.TaxBilledNY;
            }
            set
            {
                _data.TaxBilledNY = value;
                OnPropertyChanged("TaxBilledNY");
            }
        }
        public System.Double TaxBilledMTD
        {
            get
            {
                return _data.TaxBilledMTD;
            }
            set
            {
                _data.TaxBilledMTD = value;
                OnPropertyChanged("TaxBilledMTD");
            }
        }
        public System.Double TaxBilledNM
        {
            get
            {
                return _data.TaxBilledNM;
            }
            set
            {
                _data.TaxBilledNM = value;
                OnPropertyChanged("TaxBilledNM");
            }
        }
        /// <summary>
        /// The add-on and deduction families each hold five unlinked doubles. No sign rule applies,
        /// so a deduction can be stored as positive or negative, as the caller chooses.
        /// </summary>
        public System.Double AddonBilled
        {
            get
            {
                return _data.AddonBilled;
            }
            set
            {
                _data.AddonBilled = value;
                OnPropertyChanged("AddonBilled");
            }
        }
        public System.Double AddonBilledYTD
        {
            get
            {
                return _data.AddonBilledYTD;
            }
            set
            {
                _data.AddonBilledYTD = value;
                OnPropertyChanged("AddonBilledYTD");
            }
        }
        public System.Double AddonBilledNY
        {
            get
            {
                return _data.AddonBilledNY;
            }
            set
            {
                _data.AddonBilledNY = value;
                OnPropertyChanged("AddonBilledNY");
            }
        }
        public System.Double AddonBilledMTD
        {
            get
            {
                return _data.AddonBilledMTD;
            }
            set
            {
                _data.AddonBilledMTD = value;
                OnPropertyChanged("AddonBilledMTD");
            }
        }
        public System.Double AddonBilledNM
        {
            get
            {
                return _data.AddonBilledNM;
            }
            set
            {
                _data.AddonBilledNM = value;
                OnPropertyChanged("AddonBilledNM");
            }
        }
        /// <summary>
        /// DeductionBilled is not subtracted from TotalBilled or any other field here. Any net
        /// figure is worked out outside this class.
        /// </summary>
        public System.Double DeductionBilled
        {
            get
            {
                return _data.DeductionBilled;
            }
            set
            {
                _data.DeductionBilled = value;
                OnPropertyChanged("DeductionBilled");
            }
        }
        public System.Double DeductionBilledYTD
        {
            get
            {
                return _data.DeductionBilledYTD;
            }
            set
            {
                _data.DeductionBilledYTD = value;
                OnPropertyChanged("DeductionBilledYTD");
            }
        }
        public System.Double DeductionBilledNY
        {
            get
            {
                return _data.DeductionBilledNY;
            }
            set
            {
                _data.DeductionBilledNY = value;
                OnPropertyChanged("DeductionBilledNY");
            }
        }
        public System.Double DeductionBilledMTD
        {
            get
            {
                return _data.DeductionBilledMTD;
            }
            set
            {
                _data.DeductionBilledMTD = value;
                OnPropertyChanged("DeductionBilledMTD");
            }
        }
        public System.Double DeductionBilledNM
        {
            get
            {
                return _data.DeductionBilledNM;
            }
            set
            {
                _data.DeductionBilledNM = value;
                OnPropertyChanged("DeductionBilledNM");
            }
        }
        /// <summary>
        /// Returns the stored string, null until set. Because the value is a string, nothing checks
        /// that it names an existing invoice.
        /// </summary>
        public System.String LastInvoice
        {
            get
            {
                return _data.LastInvoice;
            }
            set
            {
                _data.LastInvoice = value;
                OnPropertyChanged("LastInvoice");
            }
        }
        /// <summary>
        /// Nullable, so a caller can set null to clear the date, and "LastInvoiceDate" is still
        /// raised. Reading .Value on it while it is null throws InvalidOperationException, so test
        /// HasValue first.
        /// </summary>
        public System.DateTime? LastInvoiceDate
        {
            get
            {
                return _data.LastInvoiceDate;
            }
            set
            {
                _data.LastInvoiceDate = value;
                OnPropertyChanged("LastInvoiceDate");
            }
        }
        /// <summary>
        /// A plain string with no check. Setting LastDraw does not touch LastInvoice or
        /// LastInvoiceDate.
        /// </summary>
        public System.String LastDraw
        {
            get
            {
                return _data.LastDraw;
            }
            set
            {
                _data.LastDraw = value;
                OnPropertyChanged("LastDraw");
            }
        }
        /// <summary>
        /// A plain property, unlike DateTimeStamp below, which overrides a base member. Code
        /// working through the base type does not reach OperatorStamp unless it knows this concrete
        /// class.
        /// </summary>
        public System.String OperatorStamp
        {
            get
            {
                return _data.OperatorStamp;
            }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// Overrides a base class member, so code holding this object as EntityBase still reads and
        /// writes _data.DateTimeStamp here through virtual dispatch. The value is a non-nullable
        /// DateTime, so an unset stamp reads as DateTime.MinValue, not null.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            // Stores the stamp and raises "DateTimeStamp" like the other setters. Nothing else in
            // the entity updates this value when other fields change, so a caller that wants it
            // current must assign it.
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        // End for CNContractItemDerived 
        #endregion
    }
}
