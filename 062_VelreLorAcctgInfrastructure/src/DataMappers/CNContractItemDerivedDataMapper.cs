/*
 * Maps between CNContractItemDerived entities and string field names, so a generic loader or
 * writer can move values in and out of an entity without knowing its property names. GetFields
 * lists every mapped name, GetKeyFields gives the two names that form the primary key, SetField
 * writes one incoming value into the matching property, and GetField reads one back as a boxed
 * object. BeginLoadData and EndLoadData bracket a load by forwarding to the entity when it
 * implements INotifyLoadData. The class holds no fields, so all state lives in the entity passed
 * to each call, and one instance can serve any number of entities.
 */
using System;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// This class provides the data mapping functionality for the CNContractItemDerived object.
    /// </summary>
    public class CNContractItemDerivedDataMapper : IDataMapper
    {
        /// <summary>
        /// This is called before the object's properties are loaded
        /// </summary>
        /// <param name="dataObject"></param>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null both when dataObject is null and when the entity does not
            // implement INotifyLoadData, so either case makes this call a no-op instead of
            // throwing.
            INotifyLoadData o = dataObject as INotifyLoadData;
            // The entity itself decides what the start of a load means; this mapper keeps no flag
            // of its own, so pairing this call with EndLoadData is left entirely to the caller.
            if (o != null)
                o.BeginLoadData();
        }

        /// <summary>
        /// This is called when the loading of the object's properties is completed.
        /// </summary>
        /// <param name="dataObject"></param>
        public void EndLoadData(object dataObject)
        {
            // Same silent no-op rule as BeginLoadData: a null object, or one that does not
            // implement INotifyLoadData, passes through untouched.
            INotifyLoadData o = dataObject as INotifyLoadData;
            // Nothing here checks that BeginLoadData ran first, and this mapper never calls
            // EndLoadData on its own, so a load loop that exits early without reaching this call
            // leaves the entity between the two notifications.
            if (o != null)
                o.EndLoadData();
        }

        /// <summary>
        /// Gets a list of all the field names of the object's properties
        /// that should be mapped.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // A fresh list is built on every call, so a caller may change the returned collection
            // without affecting later calls. The 142 names follow the same order as the cases in
            // SetField and GetField, and each one has a matching case in both switches.
            var list = new List<string>();
            // IC and ICI come first; they are also the two names GetKeyFields returns for the
            // primary key.
            list.Add("IC");
            list.Add("ICI");
            // IACNC is followed by IACNC1 through IACNC6; SetField stores each of these seven as a
            // separate double property on the entity.
            list.Add("IACNC");
            list.Add("IACNC1");
            list.Add("IACNC2");
            list.Add("IACNC3");
            list.Add("IACNC4");
            list.Add("IACNC5");
            list.Add("IACNC6");
            // The IRCN names repeat the same base-plus-six pattern as the IACNC names.
            list.Add("IRCN");
            list.Add("IRCN1");
            list.Add("IRCN2");
            list.Add("IRCN3");
            list.Add("IRCN4");
            list.Add("IRCN5");
            list.Add("IRCN6");
            list.Add("IAUCN");
            list.Add("IRUCN");
            // From here most names come in sets of five: a base name and the same base with a Y,
            // N, M or X suffix. In SetField these suffixes land on properties ending in YTD, NY,
            // MTD and NM in that order; for example IBL1M goes to BilledLaborMTD.
            list.Add("IBL");
            list.Add("IBLY");
            list.Add("IBLN");
            list.Add("IBLM");
            list.Add("IBLX");
            // IBL1 through IBL6 each repeat the five-name pattern, giving thirty names from here
            // to IBL6X.
            list.Add("IBL1");
            list.Add("IBL1Y");
            list.Add("IBL1N");
            list.Add("IBL1M");
            list.Add("IBL1X");
            list.Add("IBL2");
            list.Add("IBL2Y");
            list.Add("IBL2N");
            list.Add("IBL2M");
            list.Add("IBL2X");
            list.Add("IBL3");
            list.Add("IBL3Y");
            list.Add("IBL3N");
            list.Add("IBL3M");
            list.Add("IBL3X");
            list.Add("IBL4");
            list.Add("IBL4Y");
            list.Add("IBL4N");
            list.Add("IBL4M");
            list.Add("IBL4X");
            list.Add("IBL5");
            list.Add("IBL5Y");
            list.Add("IBL5N");
            list.Add("IBL5M");
            list.Add("IBL5X");
            list.Add("IBL6");
            list.Add("IBL6Y");
            list.Add("IBL6N");
            list.Add("IBL6M");
            list.Add("IBL6X");
            // IPERBIL stands alone, with no suffixed variants.
            list.Add("IPERBIL");
            list.Add("IPAY");
            list.Add("IPAYY");
            list.Add("IPAYN");
            list.Add("IPAYM");
            list.Add("IPAYX");
            // The IRAJ names form seven five-name sets, IRAJ itself and IRAJ1 through IRAJ6,
            // thirty-five names in all.
            list.Add("IRAJ");
            list.Add("IRAJY");
            list.Add("IRAJN");
            list.Add("IRAJM");
            list.Add("IRAJX");
            list.Add("IRAJ1");
            list.Add("IRAJ1Y");
            list.Add("IRAJ1N");
            list.Add("IRAJ1M");
            list.Add("IRAJ1X");
            list.Add("IRAJ2");
            list.Add("IRAJ2Y");
            list.Add("IRAJ2N");
            list.Add("IRAJ2M");
            list.Add("IRAJ2X");
            list.Add("IRAJ3");
            list.Add("IRAJ3Y");
            list.Add("IRAJ3N");
            list.Add("IRAJ3M");
            list.Add("IRAJ3X");
            list.Add("IRAJ4");
            list.Add("IRAJ4Y");
            list.Add("IRAJ4N");
            list.Add("IRAJ4M");
            list.Add("IRAJ4X");
            list.Add("IRAJ5");
            list.Add("IRAJ5Y");
            list.Add("IRAJ5N");
            list.Add("IRAJ5M");
            list.Add("IRAJ5X");
            list.Add("IRAJ6");
            list.Add("IRAJ6Y");
            list.Add("IRAJ6N");
            list.Add("IRAJ6M");
            list.Add("IRAJ6X");
            list.Add("IUNBL");
            list.Add("IUNBLY");
            list.Add("IUNBLN");
            list.Add("IUNBLM");
            list.Add("IUNBLX");
            list.Add("IRHLD");
            list.Add("IRHLDY");
            list.Add("IRHLDN");
            list.Add("IRHLDM");
            list.Add("IRHLDX");
            list.Add("IRBL");
            list.Add("IRBLY");
            list.Add("IRBLN");
            list.Add("IRBLM");
            list.Add("IRBLX");
            // IRBAL, like ITRBAL below and IPERBIL above, is a single name without the Y, N, M or
            // X variants.
            list.Add("IRBAL");
            list.Add("ITRHLD");
            list.Add("ITRHLDY");
            list.Add("ITRHLDN");
            list.Add("ITRHLDM");
            list.Add("ITRHLDX");
            list.Add("ITRBL");
            list.Add("ITRBLY");
            list.Add("ITRBLN");
            list.Add("ITRBLM");
            list.Add("ITRBLX");
            list.Add("ITRBAL");
            list.Add("ITXBL");
            list.Add("ITXBLY");
            list.Add("ITXBLN");
            list.Add("ITXBLM");
            list.Add("ITXBLX");
            list.Add("IAOBL");
            list.Add("IAOBLY");
            list.Add("IAOBLN");
            list.Add("IAOBLM");
            list.Add("IAOBLX");
            list.Add("IDEBL");
            list.Add("IDEBLY");
            list.Add("IDEBLN");
            list.Add("IDEBLM");
            list.Add("IDEBLX");
            // The last six names carry strings and dates rather than doubles; SetField gives
            // ILSTID, ISTMPD and ISTMPT their own conversion rules.
            list.Add("ILSTI");
            list.Add("ILSTID");
            list.Add("ILSTDRW");
            // ISTMPD and ISTMPT both map to the single DateTimeStamp property, so two field names
            // feed one property: one supplies its date part, the other its time part.
            list.Add("ISTMPO");
            list.Add("ISTMPD");
            list.Add("ISTMPT");
            // Nothing removes duplicates or checks these names against the switches; a name added
            // here without matching cases makes SetField ignore it and GetField return null for
            // it.
            return list;
        }

        /// <summary>
        /// Gets a list of the property names in the child object for the specified key.
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A new list per call, so the caller owns the returned collection.
            var list = new List<string>();
            // Only the value of CNContractItemDerivedKeyNums.PrimaryKey is recognized; the enum
            // member is cast to int because keyNum arrives as a plain integer.
            if (keyNum == (int) CNContractItemDerivedKeyNums.PrimaryKey)
            {
                // The names come back in this order, IC then ICI, which is also their order in
                // GetFields.
                list.Add("IC");
                list.Add("ICI");
            }
            else
            {
                // Any other key number, including negative or out-of-range values, throws
                // NotImplementedException rather than returning an empty list, so callers must ask
                // only for the primary key.
                throw new NotImplementedException();
            }
            // Reached only for the primary key, so the returned list always holds exactly two
            // names.
            return list;
        }

        /// <summary>
        /// Sets the value for the specified field in the object
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // The as-cast makes a null dataObject, or an object of another type, a silent no-op:
            // no property is set and nothing is thrown.
            CNContractItemDerived obj = dataObject as CNContractItemDerived;
            if (obj != null)
            {
                // The switch compares fieldName with ordinal, case-sensitive string equality, so
                // "ic" or " IC" match nothing. There is no default branch, so an unknown or null
                // name is ignored silently rather than reported.
                switch(fieldName)
                {
                	// The string cases use a reference cast: null is stored as null, but
                	// DBNull.Value or any non-string value throws InvalidCastException, unlike the
                	// ILSTID case below, which turns DBNull into null.
                	case "IC":
                {
                    obj.Contract = (string)value;
                    break;
                }
                	case "ICI":
                {
                    // An exception in any case leaves the properties set by earlier SetField calls
                    // in place, since nothing here rolls back a partly loaded entity.
                    obj.ContractItem = (string)value;
                    break;
                }
                	// Each double case unboxes value directly, which succeeds only for a boxed
                	// double. A boxed int, float or decimal throws InvalidCastException even
                	// though the number would convert, DBNull also throws InvalidCastException,
                	// and null throws NullReferenceException, so the caller must supply exact
                	// double values for all of these fields.
                	case "IACNC":
                {
                    obj.ApprovedContractChanges = (double)value;
                    break;
                }
                	// IACNC1 through IACNC6 each go to their own property; nothing here adds them
                	// up or checks them against IACNC, so each is stored exactly as given.
                	case "IACNC1":
                {
                    obj.ApprovedCntrctChngsLab = (double)value;
                    break;
                }
                	case "IACNC2":
                {
                    obj.ApprovedCntrctChngsMat = (double)value;
                    break;
                }
                	case "IACNC3":
                {
                    obj.ApprovedCntrctChngsSub = (double)value;
                    break;
                }
                	case "IACNC4":
                {
                    obj.ApprvdCntrctChngsEqpmn = (double)value;
                    break;
                }
                	case "IACNC5":
                {
                    obj.ApprovedContrctChngsOH = (double)value;
                    break;
                }
                	case "IACNC6":
                {
                    obj.ApprovedCntrctChngsOth = (double)value;
                    break;
                }
                	// The IRCN cases mirror IACNC: a base value and six numbered ones, each
                	// written independently of the others.
                	case "IRCN":
                {
                    obj.RevisedContract = (double)value;
                    break;
                }
                	case "IRCN1":
                {
                    obj.RevisedContractLabor = (double)value;
                    break;
                }
                	case "IRCN2":
                {
                    obj.RevisedContractMaterial = (double)value;
                    break;
                }
                	case "IRCN3":
                {
                    obj.RevisedContractSbcntrct = (double)value;
                    break;
                }
                	case "IRCN4":
                {
                    obj.RevisedContractEquipmnt = (double)value;
                    break;
                }
                	case "IRCN5":
                {
                    obj.RevisedContractOverhead = (double)value;
                    break;
                }
                	case "IRCN6":
                {
                    obj.RevisedContractOther = (double)value;
                    break;
                }
                	// IAUCN and IRUCN are single doubles with no numbered or suffixed variants.
                	case "IAUCN":
                {
                    obj.ApprovedUnitChanges = (double)value;
                    break;
                }
                	case "IRUCN":
                {
                    obj.RevisedUnitsContracted = (double)value;
                    break;
                }
                	// Setting IBL does not change IBLY, IBLM or any other variant; each of the
                	// five names is written on its own, so a loader must supply all of them to
                	// keep them consistent with one another.
                	case "IBL":
                {
                    obj.TotalBilled = (double)value;
                    break;
                }
                	case "IBLY":
                {
                    obj.TotalBilledYTD = (double)value;
                    break;
                }
                	case "IBLN":
                {
                    obj.TotalBilledNY = (double)value;
                    break;
                }
                	case "IBLM":
                {
                    obj.TotalBilledMTD = (double)value;
                    break;
                }
                	case "IBLX":
                {
                    obj.TotalBilledNM = (double)value;
                    break;
                }
                	// IBL1 through IBL6 repeat the same five-case block with the digit before the
                	// suffix; for example IBL3X goes to BilledSubcontractNM.
                	case "IBL1":
                {
                    obj.BilledLabor = (double)value;
                    break;
                }
                	case "IBL1Y":
                {
                    obj.BilledLaborYTD = (double)value;
                    break;
                }
                	case "IBL1N":
                {
                    obj.BilledLaborNY = (double)value;
                    break;
                }
                	case "IBL1M":
                {
                    obj.BilledLaborMTD = (double)value;
                    break;
                }
                	case "IBL1X":
                {
                    obj.BilledLaborNM = (double)value;
                    break;
                }
                	case "IBL2":
                {
                    obj.BilledMaterial = (double)value;
                    break;
                }
                	case "IBL2Y":
                {
                    obj.BilledMaterialYTD = (double)value;
                    break;
                }
                	case "IBL2N":
                {
                    obj.BilledMaterialNY = (double)value;
                    break;
                }
                	case "IBL2M":
                {
                    obj.BilledMaterialMTD = (double)value;
                    break;
                }
                	case "IBL2X":
                {
                    obj.BilledMaterialNM = (double)value;
                    break;
                }
                	case "IBL3":
                {
                    obj.BilledSubcontract = (double)value;
                    break;
                }
                	case "IBL3Y":
                {
                    obj.BilledSubcontractYTD = (double)value;
                    break;
                }
                	case "IBL3N":
                {
                    obj.BilledSubcontractNY = (double)value;
                    break;
                }
                	case "IBL3M":
                {
                    obj.BilledSubcontractMTD = (double)value;
                    break;
                }
                	case "IBL3X":
                {
                    obj.BilledSubcontractNM = (double)value;
                    break;
                }
                	case "IBL4":
                {
                    obj.BilledEquipment = (double)value;
                    break;
                }
                	case "IBL4Y":
                {
                    obj.BilledEquipmentYTD = (double)value;
                    break;
                }
                	case "IBL4N":
                {
                    obj.BilledEquipmentNY = (double)value;
                    break;
                }
                	case "IBL4M":
                {
                    obj.BilledEquipmentMTD = (double)value;
                    break;
                }
                	case "IBL4X":
                {
                    obj.BilledEquipmentNM = (double)value;
                    break;
                }
                	case "IBL5":
                {
                    obj.BilledOverhead = (double)value;
                    break;
                }
                	case "IBL5Y":
                {
                    obj.BilledOverheadYTD = (double)value;
                    break;
                }
                	case "IBL5N":
                {
                    obj.BilledOverheadNY = (double)value;
                    break;
                }
                	case "IBL5M":
                {
                    obj.BilledOverheadMTD = (double)value;
                    break;
                }
                	case "IBL5X":
                {
                    obj.BilledOverheadNM = (double)value;
                    break;
                }
                	// IBL6 is the last numbered billed set; after it the pattern breaks for
                	// IPERBIL.
                	case "IBL6":
                {
                    obj.BilledOther = (double)value;
                    break;
                }
                	case "IBL6Y":
                {
                    obj.BilledOtherYTD = (double)value;
                    break;
                }
                	case "IBL6N":
                {
                    obj.BilledOtherNY = (double)value;
                    break;
                }
                	case "IBL6M":
                {
                    obj.BilledOtherMTD = (double)value;
                    break;
                }
                	case "IBL6X":
                {
                    obj.BilledOtherNM = (double)value;
                    break;
                }
                	// IPERBIL is stored as given; it is not computed here from the billed and
                	// revised-contract values, so a percentage that disagrees with them stays as
                	// loaded.
                	case "IPERBIL":
                {
                    obj.PercentBilled = (double)value;
                    break;
                }
                	// The IPAY cases follow the base-plus-Y/N/M/X pattern onto the CashReceipt
                	// properties.
                	case "IPAY":
                {
                    obj.CashReceipt = (double)value;
                    break;
                }
                	case "IPAYY":
                {
                    obj.CashReceiptYTD = (double)value;
                    break;
                }
                	case "IPAYN":
                {
                    obj.CashReceiptNY = (double)value;
                    break;
                }
                	case "IPAYM":
                {
                    obj.CashReceiptMTD = (double)value;
                    break;
                }
                	case "IPAYX":
                {
                    obj.CashReceiptNM = (double)value;
                    break;
                }
                	// IRAJ opens seven five-case sets, IRAJ and then IRAJ1 to IRAJ6; all of them
                	// unbox a double the same way as the cases above.
                	case "IRAJ":
                {
                    obj.ReceivableAdjustment = (double)value;
                    break;
                }
                	case "IRAJY":
                {
                    obj.ReceivableAdjustmentYTD = (double)value;
                    break;
                }
                	case "IRAJN":
                {
                    obj.ReceivableAdjustmentNY = (double)value;
                    break;
                }
                	case "IRAJM":
                {
                    obj.ReceivableAdjustmentMTD = (double)value;
                    break;
                }
                	case "IRAJX":
                {
                    obj.ReceivableAdjustmentNM = (double)value;
                    break;
                }
                	// The property names in the IRAJ1 to IRAJ6 sets are abbreviated differently
                	// from case to case, for example RecvablAdjstmntLabrYTD beside
                	// ReceivblAdjstmntLabrNY, while the field names follow a regular pattern; when
                	// editing a case, take the property name from the entity rather than from a
                	// neighbouring case.
                	case "IRAJ1":
                {
                    obj.ReceivableAdjustmntLabr = (double)value;
                    break;
                }
                	case "IRAJ1Y":
                {
                    obj.RecvablAdjstmntLabrYTD = (double)value;
                    break;
                }
                	case "IRAJ1N":
                {
                    obj.ReceivblAdjstmntLabrNY = (double)value;
                    break;
                }
                	case "IRAJ1M":
                {
                    obj.RecvablAdjstmntLabrMTD = (double)value;
                    break;
                }
                	case "IRAJ1X":
                {
                    obj.ReceivblAdjstmntLabrNM = (double)value;
                    break;
                }
                	case "IRAJ2":
                {
                    obj.ReceivableAdjustmentMat = (double)value;
                    break;
                }
                	case "IRAJ2Y":
                {
                    obj.ReceivblAdjstmntMatYTD = (double)value;
                    break;
                }
                	case "IRAJ2N":
                {
                    obj.ReceivablAdjstmntMatNY = (double)value;
                    break;
                }
                	case "IRAJ2M":
                {
                    obj.ReceivblAdjstmntMatMTD = (double)value;
                    break;
                }
                	case "IRAJ2X":
                {
                    obj.ReceivablAdjstmntMatNM = (double)value;
                    break;
                }
                	case "IRAJ3":
                {
                    obj.ReceivableAdjustmentSub = (double)value;
                    break;
                }
                	case "IRAJ3Y":
                {
                    obj.ReceivblAdjstmntSubYTD = (double)value;
                    break;
                }
                	case "IRAJ3N":
                {
                    obj.ReceivablAdjstmntSubNY = (double)value;
                    break;
                }
                	case "IRAJ3M":
                {
                    obj.ReceivblAdjstmntSubMTD = (double)value;
                    break;
                }
                	case "IRAJ3X":
                {
                    obj.ReceivablAdjstmntSubNM = (double)value;
                    break;
                }
                	// In the IRAJ4 set the YTD and MTD property names end in Eqpmn while the NY
                	// and NM ones end in Eqpmnt; GetField reads the same four properties under the
                	// same labels.
                	case "IRAJ4":
                {
                    obj.ReceivablAdjstmntEqpmnt = (double)value;
                    break;
                }
                	case "IRAJ4Y":
                {
                    obj.RecvblAdjstmntEqpmnYTD = (double)value;
                    break;
                }
                	case "IRAJ4N":
                {
                    obj.RecvblAdjstmntEqpmntNY = (double)value;
                    break;
                }
                	case "IRAJ4M":
                {
                    obj.RecvblAdjstmntEqpmnMTD = (double)value;
                    break;
                }
                	case "IRAJ4X":
                {
                    obj.RecvblAdjstmntEqpmntNM = (double)value;
                    break;
                }
                	case "IRAJ5":
                {
                    obj.ReceivableAdjustmentOH = (double)value;
                    break;
                }
                	case "IRAJ5Y":
                {
                    obj.ReceivablAdjstmntOHYTD = (double)value;
                    break;
                }
                	case "IRAJ5N":
                {
                    obj.ReceivableAdjstmntOHNY = (double)value;
                    break;
                }
                	case "IRAJ5M":
                {
                    obj.ReceivablAdjstmntOHMTD = (double)value;
                    break;
                }
                	case "IRAJ5X":
                {
                    obj.ReceivableAdjstmntOHNM = (double)value;
                    break;
                }
                	case "IRAJ6":
                {
                    obj.ReceivableAdjustmntOthr = (double)value;
                    break;
                }
                	case "IRAJ6Y":
                {
                    obj.RecvablAdjstmntOthrYTD = (double)value;
                    break;
                }
                	case "IRAJ6N":
                {
                    obj.ReceivblAdjstmntOthrNY = (double)value;
                    break;
                }
                	case "IRAJ6M":
                {
                    obj.RecvablAdjstmntOthrMTD = (double)value;
                    break;
                }
                	case "IRAJ6X":
                {
                    obj.ReceivblAdjstmntOthrNM = (double)value;
                    break;
                }
                	// The unit counts use the same five-way pattern; they hold quantities rather
                	// than amounts but are still unboxed as doubles.
                	case "IUNBL":
                {
                    obj.UnitsBilled = (double)value;
                    break;
                }
                	case "IUNBLY":
                {
                    obj.UnitsBilledYTD = (double)value;
                    break;
                }
                	case "IUNBLN":
                {
                    obj.UnitsBilledNY = (double)value;
                    break;
                }
                	case "IUNBLM":
                {
                    obj.UnitsBilledMTD = (double)value;
                    break;
                }
                	case "IUNBLX":
                {
                    obj.UnitsBilledNM = (double)value;
                    break;
                }
                	// Retainage held and retainage billed each have five variants, while IRBAL
                	// below is a single value; nothing here derives the balance from the other
                	// two.
                	case "IRHLD":
                {
                    obj.RetainageHeld = (double)value;
                    break;
                }
                	case "IRHLDY":
                {
                    obj.RetainageHeldYTD = (double)value;
                    break;
                }
                	case "IRHLDN":
                {
                    obj.RetainageHeldNY = (double)value;
                    break;
                }
                	case "IRHLDM":
                {
                    obj.RetainageHeldMTD = (double)value;
                    break;
                }
                	case "IRHLDX":
                {
                    obj.RetainageHeldNM = (double)value;
                    break;
                }
                	case "IRBL":
                {
                    obj.RetainageBilled = (double)value;
                    break;
                }
                	case "IRBLY":
                {
                    obj.RetainageBilledYTD = (double)value;
                    break;
                }
                	case "IRBLN":
                {
                    obj.RetainageBilledNY = (double)value;
                    break;
                }
                	case "IRBLM":
                {
                    obj.RetainageBilledMTD = (double)value;
                    break;
                }
                	case "IRBLX":
                {
                    obj.RetainageBilledNM = (double)value;
                    break;
                }
                	// IRBAL is one of the single-value names and does not follow the Y/N/M/X
                	// pattern.
                	case "IRBAL":
                {
                    obj.RetainageBalance = (double)value;
                    break;
                }
                	// The tax-retainage cases mirror the retainage block above: five held, five
                	// billed and one ITRBAL balance.
                	case "ITRHLD":
                {
                    obj.TaxRetainageHeld = (double)value;
                    break;
                }
                	case "ITRHLDY":
                {
                    obj.TaxRetainageHeldYTD = (double)value;
                    break;
                }
                	case "ITRHLDN":
                {
                    obj.TaxRetainageHeldNY = (double)value;
                    break;
                }
                	case "ITRHLDM":
                {
                    obj.TaxRetainageHeldMTD = (double)value;
                    break;
                }
                	case "ITRHLDX":
                {
                    obj.TaxRetainageHeldNM = (double)value;
                    break;
                }
                	case "ITRBL":
                {
                    obj.TaxRetainageBilled = (double)value;
                    break;
                }
                	case "ITRBLY":
                {
                    obj.TaxRetainageBilledYTD = (double)value;
                    break;
                }
                	case "ITRBLN":
                {
                    obj.TaxRetainageBilledNY = (double)value;
                    break;
                }
                	case "ITRBLM":
                {
                    obj.TaxRetainageBilledMTD = (double)value;
                    break;
                }
                	case "ITRBLX":
                {
                    obj.TaxRetainageBilledNM = (double)value;
                    break;
                }
                	case "ITRBAL":
                {
                    obj.TaxRetainageBalance = (double)value;
                    break;
                }
                	// ITXBL, IAOBL and IDEBL each form a plain five-case set mapped onto the
                	// TaxBilled, AddonBilled and DeductionBilled properties.
                	case "ITXBL":
                {
                    obj.TaxBilled = (double)value;
                    break;
                }
                	case "ITXBLY":
                {
                    obj.TaxBilledYTD = (double)value;
                    break;
                }
                	case "ITXBLN":
                {
                    obj.TaxBilledNY = (double)value;
                    break;
                }
                	case "ITXBLM":
                {
                    obj.TaxBilledMTD = (double)value;
                    break;
                }
                	case "ITXBLX":
                {
                    obj.TaxBilledNM = (double)value;
                    break;
                }
                	case "IAOBL":
                {
                    // Add-on and deduction amounts are stored with the sign they arrive with;
                    // nothing here subtracts deductions from or adds add-ons to the billed totals.
                    obj.AddonBilled = (double)value;
                    break;
                }
                	case "IAOBLY":
                {
                    obj.AddonBilledYTD = (double)value;
                    break;
                }
                	case "IAOBLN":
                {
                    obj.AddonBilledNY = (double)value;
                    break;
                }
                	case "IAOBLM":
                {
                    obj.AddonBilledMTD = (double)value;
                    break;
                }
                	case "IAOBLX":
                {
                    obj.AddonBilledNM = (double)value;
                    break;
                }
                	case "IDEBL":
                {
                    obj.DeductionBilled = (double)value;
                    break;
                }
                	case "IDEBLY":
                {
                    obj.DeductionBilledYTD = (double)value;
                    break;
                }
                	case "IDEBLN":
                {
                    obj.DeductionBilledNY = (double)value;
                    break;
                }
                	case "IDEBLM":
                {
                    obj.DeductionBilledMTD = (double)value;
                    break;
                }
                	case "IDEBLX":
                {
                    obj.DeductionBilledNM = (double)value;
                    break;
                }
                	// ILSTI, ILSTDRW and ISTMPO take strings with the same reference cast as IC:
                	// null stays null and DBNull throws.
                	case "ILSTI":
                {
                    obj.LastInvoice = (string)value;
                    break;
                }
                	case "ILSTID":
                {
                    // A database null arrives as DBNull.Value, which cannot be cast to DateTime?,
                    // so it is turned into null explicitly; this is the only case in the switch
                    // that accepts DBNull.
                    if (value is DBNull)
                    {
                        obj.LastInvoiceDate = null;
                    }
                    else
                    {
                        // Unboxing to DateTime? accepts a boxed DateTime or a plain null; any
                        // other type, such as a string holding a date, throws
                        // InvalidCastException.
                        obj.LastInvoiceDate = (DateTime?)value;
                    }
                    break;
                }
                	case "ILSTDRW":
                {
                    obj.LastDraw = (string)value;
                    break;
                }
                	case "ISTMPO":
                {
                    obj.OperatorStamp = (string)value;
                    break;
                }
                	case "ISTMPD":
                {
                	// Each case has its own braces, so this v and the one in the ISTMPT case live
                	// in separate scopes. A null or DBNull value throws here, since DateTime is
                	// not nullable.
                	DateTime v = (DateTime)value;
                    // Only the year, month and day come from value; hour, minute and second are
                    // kept from the current stamp. The constructor takes no milliseconds, so any
                    // sub-second part is dropped and the result has DateTimeKind.Unspecified.
                    // Example: a stamp at 08:15:30 given an ISTMPD value of day D at midnight
                    // becomes day D at 08:15:30.
                    obj.DateTimeStamp = new DateTime(v.Year, v.Month, v.Day, obj.DateTimeStamp.Hour, 
                        obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                    break;
                }
                	case "ISTMPT":
                {
                	// ISTMPT mirrors ISTMPD: here value supplies only the time of day, and its
                	// date part is ignored.
                	DateTime v = (DateTime)value;
                    // Because each case keeps the other half of DateTimeStamp, ISTMPD and ISTMPT
                    // may arrive in either order and still combine into one stamp: ISTMPT at
                    // 14:02:07 then ISTMPD with day D gives day D at 14:02:07, and the reverse
                    // order gives the same. If only one arrives, the other half is whatever
                    // DateTimeStamp held before the call.
                    obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, 
                        obj.DateTimeStamp.Day, v.Hour, v.Minute, v.Second);
                    break;
                }
                }
            }
        }

        /// <summary>
        /// Gets the value for the specified field from the object.
        /// </summary>
        /// <param name="dataObject">The entity to get the value from.</param>
        /// <param name="fieldName">Name of the field in the entity to get the value from.</param>
        /// <returns>value of the field specified</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // As in SetField, a null dataObject or one of another type is not an error; retValue
            // simply stays null.
            CNContractItemDerived obj = dataObject as CNContractItemDerived;
            // Starting at null means any name without a case, including a null fieldName, also
            // returns null, so a caller cannot tell an unknown field from a string property whose
            // value is null.
            object retValue = null;
            if (obj != null)
            {
                // The case labels and their order match SetField one for one, so a value read here
                // under a name can be written back under the same name.
                switch(fieldName)
                {
                	case "IC":
                {
                    // String properties are returned as they are; a null string comes back as
                    // null, not DBNull.
                    retValue = obj.Contract;
                    break;
                }
                	case "ICI":
                {
                    retValue = obj.ContractItem;
                    break;
                }
                	case "IACNC":
                {
                    // Double properties are boxed into a new object on each call, so the result
                    // unboxes cleanly with (double), the exact cast SetField uses; reading a field
                    // and passing it straight to SetField round-trips without conversion.
                    retValue = obj.ApprovedContractChanges;
                    break;
                }
                	case "IACNC1":
                {
                    retValue = obj.ApprovedCntrctChngsLab;
                    break;
                }
                	case "IACNC2":
                {
                    retValue = obj.ApprovedCntrctChngsMat;
                    break;
                }
                	case "IACNC3":
                {
                    retValue = obj.ApprovedCntrctChngsSub;
                    break;
                }
                	case "IACNC4":
                {
                    retValue = obj.ApprvdCntrctChngsEqpmn;
                    break;
                }
                	case "IACNC5":
                {
                    retValue = obj.ApprovedContrctChngsOH;
                    break;
                }
                	case "IACNC6":
                {
                    retValue = obj.ApprovedCntrctChngsOth;
                    break;
                }
                	case "IRCN":
                {
                    // RevisedContract is returned as stored; it is not recalculated here from the
                    // approved changes.
                    retValue = obj.RevisedContract;
                    break;
                }
                	case "IRCN1":
                {
                    retValue = obj.RevisedContractLabor;
                    break;
                }
                	case "IRCN2":
                {
                    retValue = obj.RevisedContractMaterial;
                    break;
                }
                	case "IRCN3":
                {
                    retValue = obj.RevisedContractSbcntrct;
                    break;
                }
                	case "IRCN4":
                {
                    retValue = obj.RevisedContractEquipmnt;
                    break;
                }
                	case "IRCN5":
                {
                    retValue = obj.RevisedContractOverhead;
                    break;
                }
                	case "IRCN6":
                {
                    retValue = obj.RevisedContractOther;
                    break;
                }
                	case "IAUCN":
                {
                    retValue = obj.ApprovedUnitChanges;
                    break;
                }
                	case "IRUCN":
                {
                    retValue = obj.RevisedUnitsContracted;
                    break;
                }
                	// The billed, cash-receipt, adjustment, unit, retainage, tax, add-on and
                	// deduction cases below keep the same base-plus-Y/N/M/X layout as in SetField,
                	// each returning one property unchanged.
                	case "IBL":
                {
                    retValue = obj.TotalBilled;
                    break;
                }
                	case "IBLY":
                {
                    retValue = obj.TotalBilledYTD;
                    break;
                }
                	case "IBLN":
                {
                    retValue = obj.TotalBilledNY;
                    break;
                }
                	case "IBLM":
                {
                    retValue = obj.TotalBilledMTD;
                    break;
                }
                	case "IBLX":
                {
                    retValue = obj.TotalBilledNM;
                    break;
                }
                	case "IBL1":
                {
                    retValue = obj.BilledLabor;
                    break;
                }
                	case "IBL1Y":
                {
                    retValue = obj.BilledLaborYTD;
                    break;
                }
                	case "IBL1N":
                {
                    retValue = obj.BilledLaborNY;
                    break;
                }
                	case "IBL1M":
                {
                    retValue = obj.BilledLaborMTD;
                    break;
                }
                	case "IBL1X":
                {
                    retValue = obj.BilledLaborNM;
                    break;
                }
                	case "IBL2":
                {
                    retValue = obj.BilledMaterial;
                    break;
                }
                	case "IBL2Y":
                {
                    retValue = obj.BilledMaterialYTD;
                    break;
                }
                	case "IBL2N":
                {
                    retValue = obj.BilledMaterialNY;
                    break;
                }
                	case "IBL2M":
                {
                    retValue = obj.BilledMaterialMTD;
                    break;
                }
                	case "IBL2X":
                {
                    retValue = obj.BilledMaterialNM;
                    break;
                }
                	case "IBL3":
                {
                    retValue = obj.BilledSubcontract;
                    break;
                }
                	case "IBL3Y":
                {
                    retValue = obj.BilledSubcontractYTD;
                    break;
                }
                	case "IBL3N":
                {
                    retValue = obj.BilledSubcontractNY;
                    break;
                }
                	case "IBL3M":
                {
                    retValue = obj.BilledSubcontractMTD;
                    break;
                }
                	case "IBL3X":
                {
                    retValue = obj.BilledSubcontractNM;
                    break;
                }
                	case "IBL4":
                {
                    retValue = obj.BilledEquipment;
                    break;
                }
                	case "IBL4Y":
                {
                    retValue = obj.BilledEquipmentYTD;
                    break;
                }
                	case "IBL4N":
                {
                    retValue = obj.BilledEquipmentNY;
                    break;
                }
                	case "IBL4M":
                {
                    retValue = obj.BilledEquipmentMTD;
                    break;
                }
                	case "IBL4X":
                {
                    retValue = obj.BilledEquipmentNM;
                    break;
                }
                	case "IBL5":
                {
                    retValue = obj.BilledOverhead;
                    break;
                }
                	case "IBL5Y":
                {
                    retValue = obj.BilledOverheadYTD;
                    break;
                }
                	case "IBL5N":
                {
                    retValue = obj.BilledOverheadNY;
                    break;
                }
                	case "IBL5M":
                {
                    retValue = obj.BilledOverheadMTD;
                    break;
                }
                	case "IBL5X":
                {
                    retValue = obj.BilledOverheadNM;
                    break;
                }
                	case "IBL6":
                {
                    retValue = obj.BilledOther;
                    break;
                }
                	case "IBL6Y":
                {
                    retValue = obj.BilledOtherYTD;
                    break;
                }
                	case "IBL6N":
                {
                    retValue = obj.BilledOtherNY;
                    break;
                }
                	case "IBL6M":
                {
                    retValue = obj.BilledOtherMTD;
                    break;
                }
                	case "IBL6X":
                {
                    retValue = obj.BilledOtherNM;
                    break;
                }
                	// PercentBilled is returned as stored; nothing here recomputes it from other
                	// values.
                	case "IPERBIL":
                {
                    retValue = obj.PercentBilled;
                    break;
                }
                	case "IPAY":
                {
                    retValue = obj.CashReceipt;
                    break;
                }
                	case "IPAYY":
                {
                    retValue = obj.CashReceiptYTD;
                    break;
                }
                	case "IPAYN":
                {
                    retValue = obj.CashReceiptNY;
                    break;
                }
                	case "IPAYM":
                {
                    retValue = obj.CashReceiptMTD;
                    break;
                }
                	case "IPAYX":
                {
                    retValue = obj.CashReceiptNM;
                    break;
                }
                	case "IRAJ":
                {
                    retValue = obj.ReceivableAdjustment;
                    break;
                }
                	case "IRAJY":
                {
                    retValue = obj.ReceivableAdjustmentYTD;
                    break;
                }
                	case "IRAJN":
                {
                    retValue = obj.ReceivableAdjustmentNY;
                    break;
                }
                	case "IRAJM":
                {
                    retValue = obj.ReceivableAdjustmentMTD;
                    break;
                }
                	case "IRAJX":
                {
                    retValue = obj.ReceivableAdjustmentNM;
                    break;
                }
                	// Each IRAJ case reads the same property that SetField's case with the same
                	// label writes, despite the varying abbreviations in those property names.
                	case "IRAJ1":
                {
                    retValue = obj.ReceivableAdjustmntLabr;
                    break;
                }
                	case "IRAJ1Y":
                {
                    retValue = obj.RecvablAdjstmntLabrYTD;
                    break;
                }
                	case "IRAJ1N":
                {
                    retValue = obj.ReceivblAdjstmntLabrNY;
                    break;
                }
                	case "IRAJ1M":
                {
                    retValue = obj.RecvablAdjstmntLabrMTD;
                    break;
                }
                	case "IRAJ1X":
                {
                    retValue = obj.ReceivblAdjstmntLabrNM;
                    break;
                }
                	case "IRAJ2":
                {
                    retValue = obj.ReceivableAdjustmentMat;
                    break;
                }
                	case "IRAJ2Y":
                {
                    retValue = obj.ReceivblAdjstmntMatYTD;
                    break;
                }
                	case "IRAJ2N":
                {
                    retValue = obj.ReceivablAdjstmntMatNY;
                    break;
                }
                	case "IRAJ2M":
                {
                    retValue = obj.ReceivblAdjstmntMatMTD;
                    break;
                }
                	case "IRAJ2X":
                {
                    retValue = obj.ReceivablAdjstmntMatNM;
                    break;
                }
                	case "IRAJ3":
                {
                    retValue = obj.ReceivableAdjustmentSub;
                    break;
                }
                	case "IRAJ3Y":
                {
                    retValue = obj.ReceivblAdjstmntSubYTD;
                    break;
                }
                	case "IRAJ3N":
                {
                    retValue = obj.ReceivablAdjstmntSubNY;
                    break;
                }
                	case "IRAJ3M":
                {
                    retValue = obj.ReceivblAdjstmntSubMTD;
                    break;
                }
                	case "IRAJ3X":
                {
                    retValue = obj.ReceivablAdjstmntSubNM;
                    break;
                }
                	case "IRAJ4":
                {
                    retValue = obj.ReceivablAdjstmntEqpmnt;
                    break;
                }
                	case "IRAJ4Y":
                {
                    retValue = obj.RecvblAdjstmntEqpmnYTD;
                    break;
                }
                	case "IRAJ4N":
                {
                    retValue = obj.RecvblAdjstmntEqpmntNY;
                    break;
                }
                	case "IRAJ4M":
                {
                    retValue = obj.RecvblAdjstmntEqpmnMTD;
                    break;
                }
                	case "IRAJ4X":
                {
                    retValue = obj.RecvblAdjstmntEqpmntNM;
                    break;
                }
                	case "IRAJ5":
                {
                    retValue = obj.ReceivableAdjustmentOH;
                    break;
                }
                	case "IRAJ5Y":
                {
                    retValue = obj.ReceivablAdjstmntOHYTD;
                    break;
                }
                	case "IRAJ5N":
                {
                    retValue = obj.ReceivableAdjstmntOHNY;
                    break;
                }
                	case "IRAJ5M":
                {
                    retValue = obj.ReceivablAdjstmntOHMTD;
                    break;
                }
                	case "IRAJ5X":
                {
                    retValue = obj.ReceivableAdjstmntOHNM;
                    break;
                }
                	case "IRAJ6":
                {
                    retValue = obj.ReceivableAdjustmntOthr;
                    break;
                }
                	case "IRAJ6Y":
                {
                    retValue = obj.RecvablAdjstmntOthrYTD;
                    break;
                }
                	case "IRAJ6N":
                {
                    retValue = obj.ReceivblAdjstmntOthrNY;
                    break;
                }
                	case "IRAJ6M":
                {
                    retValue = obj.RecvablAdjstmntOthrMTD;
                    break;
                }
                	case "IRAJ6X":
                {
                    retValue = obj.ReceivblAdjstmntOthrNM;
                    break;
                }
                	case "IUNBL":
                {
                    retValue = obj.UnitsBilled;
                    break;
                }
                	case "IUNBLY":
                {
                    retValue = obj.UnitsBilledYTD;
                    break;
                }
                	case "IUNBLN":
                {
                    retValue = obj.UnitsBilledNY;
                    break;
                }
                	case "IUNBLM":
                {
                    retValue = obj.UnitsBilledMTD;
                    break;
                }
                	case "IUNBLX":
                {
                    retValue = obj.UnitsBilledNM;
                    break;
                }
                	case "IRHLD":
                {
                    retValue = obj.RetainageHeld;
                    break;
                }
                	case "IRHLDY":
                {
                    retValue = obj.RetainageHeldYTD;
                    break;
                }
                	case "IRHLDN":
                {
                    retValue = obj.RetainageHeldNY;
                    break;
                }
                	case "IRHLDM":
                {
                    retValue = obj.RetainageHeldMTD;
                    break;
                }
                	case "IRHLDX":
                {
                    retValue = obj.RetainageHeldNM;
                    break;
                }
                	case "IRBL":
                {
                    retValue = obj.RetainageBilled;
                    break;
                }
                	case "IRBLY":
                {
                    retValue = obj.RetainageBilledYTD;
                    break;
                }
                	case "IRBLN":
                {
                    retValue = obj.RetainageBilledNY;
                    break;
                }
                	case "IRBLM":
                {
                    retValue = obj.RetainageBilledMTD;
                    break;
                }
                	case "IRBLX":
                {
                    retValue = obj.RetainageBilledNM;
                    break;
                }
                	// The IRBAL and ITRBAL balances are returned as stored, not recomputed from
                	// the held and billed amounts.
                	case "IRBAL":
                {
                    retValue = obj.RetainageBalance;
                    break;
                }
                	case "ITRHLD":
                {
                    retValue = obj.TaxRetainageHeld;
                    break;
                }
                	case "ITRHLDY":
                {
                    retValue = obj.TaxRetainageHeldYTD;
                    break;
                }
                	case "ITRHLDN":
                {
                    retValue = obj.TaxRetainageHeldNY;
                    break;
                }
                	case "ITRHLDM":
                {
                    retValue = obj.TaxRetainageHeldMTD;
                    break;
                }
                	case "ITRHLDX":
                {
                    retValue = obj.TaxRetainageHeldNM;
                    break;
                }
                	case "ITRBL":
                {
                    retValue = obj.TaxRetainageBilled;
                    break;
                }
                	case "ITRBLY":
                {
                    retValue = obj.TaxRetainageBilledYTD;
                    break;
                }
                	case "ITRBLN":
                {
                    retValue = obj.TaxRetainageBilledNY;
                    break;
                }
                	case "ITRBLM":
                {
                    retValue = obj.TaxRetainageBilledMTD;
                    break;
                }
                	case "ITRBLX":
                {
                    retValue = obj.TaxRetainageBilledNM;
                    break;
                }
                	case "ITRBAL":
                {
                    retValue = obj.TaxRetainageBalance;
                    break;
                }
                	case "ITXBL":
                {
                    retValue = obj.TaxBilled;
                    break;
                }
                	case "ITXBLY":
                {
                    retValue = obj.TaxBilledYTD;
                    break;
                }
                	case "ITXBLN":
                {
                    retValue = obj.TaxBilledNY;
                    break;
                }
                	case "ITXBLM":
                {
                    retValue = obj.TaxBilledMTD;
                    break;
                }
                	case "ITXBLX":
                {
                    retValue = obj.TaxBilledNM;
                    break;
                }
                	case "IAOBL":
                {
                    retValue = obj.AddonBilled;
                    break;
                }
                	case "IAOBLY":
                {
                    retValue = obj.AddonBilledYTD;
                    break;
                }
                	case "IAOBLN":
                {
                    retValue = obj.AddonBilledNY;
                    break;
                }
                	case "IAOBLM":
                {
                    retValue = obj.AddonBilledMTD;
                    break;
                }
                	case "IAOBLX":
                {
                    retValue = obj.AddonBilledNM;
                    break;
                }
                	case "IDEBL":
                {
                    retValue = obj.DeductionBilled;
                    break;
                }
                	case "IDEBLY":
                {
                    retValue = obj.DeductionBilledYTD;
                    break;
                }
                	case "IDEBLN":
                {
                    retValue = obj.DeductionBilledNY;
                    break;
                }
                	case "IDEBLM":
                {
                    retValue = obj.DeductionBilledMTD;
                    break;
                }
                	case "IDEBLX":
                {
                    retValue = obj.DeductionBilledNM;
                    break;
                }
                	// ILSTI, ILSTDRW and ISTMPO return their strings as they are, null included.
                	case "ILSTI":
                {
                    retValue = obj.LastInvoice;
                    break;
                }
                	case "ILSTID":
                {
                    // LastInvoiceDate is a DateTime?; boxing a null nullable yields a plain null
                    // reference, not DBNull.Value, so a caller writing to a database must convert
                    // it itself, while SetField accepts either form on the way back in.
                    retValue = obj.LastInvoiceDate;
                    break;
                }
                	case "ILSTDRW":
                {
                    retValue = obj.LastDraw;
                    break;
                }
                	case "ISTMPO":
                {
                    retValue = obj.OperatorStamp;
                    break;
                }
                	case "ISTMPD":
                {
                    // ISTMPD and ISTMPT both return the whole DateTimeStamp rather than only its
                    // date or time part; the caller picks the part it needs. Passing either result
                    // back through SetField under the same name keeps the stamp's date and time,
                    // losing only the milliseconds, which the SetField constructors drop.
                    retValue = obj.DateTimeStamp;
                    break;
                }
                	case "ISTMPT":
                {
                    // Identical to the ISTMPD case; the two names differ only when writing through
                    // SetField.
                    retValue = obj.DateTimeStamp;
                    break;
                }
                }
            }

            // No exception is raised here for a wrong object type or an unknown name; a null
            // return is the only sign of either.
            return retValue;
        }
    }
}
