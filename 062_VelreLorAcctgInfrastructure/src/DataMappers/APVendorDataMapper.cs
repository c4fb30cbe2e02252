/*
 * Maps between named record fields and the properties of an APVendor object, so code working
 * through the IDataMapper interface can read or write a vendor one field at a time without knowing
 * its type. GetFields supplies the full list of field names and GetKeyFields the field for each
 * supported key number. A caller walks those names and calls SetField to fill an object or
 * GetField to read one back. BeginLoadData and EndLoadData bracket a fill by notifying the object
 * when it implements INotifyLoadData. The class has no fields of its own, so calls share no state
 * beyond the vendor object passed in.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Implements IDataMapper for vendor records. Every method takes the data object as object and
    /// checks its type itself, so a wrong or null object raises nothing at that check: SetField
    /// does nothing, GetField returns null and the load notifications are skipped. Field names are
    /// matched by exact, case-sensitive string comparison in switch statements, so "vname" or
    /// "VName" matches no case at all.
    /// </summary>
    public class APVendorDataMapper : IDataMapper
    {
        /// <summary>
        /// Key numbers accepted by GetKeyFields. The values are not consecutive, and GetKeyFields
        /// compares its int argument against these members cast to int, so a caller may pass either
        /// the member cast to int or the bare number. Changing a value here changes which number
        /// selects each key field. Adding a member without a matching case in GetKeyFields leaves
        /// that number throwing.
        /// </summary>
        public enum AlternateKey : int
        {
            /// <summary>
            /// Key 0 selects the VENDOR field alone.
            /// </summary>
            Primary_Key = 0,
            /// <summary>
            /// The members are named after the field they select, but GetKeyFields maps by number,
            /// not by name: 28 yields VNAME and 30 yields VCOMPID. The numbers only need to agree
            /// with what callers pass in.
            /// </summary>
            VNAME = 28,
            VCOMPID = 30,
        }

        #region IDataMapper Members

        #region IDataMapper Members

        /// <summary>
        /// Called before fields are set on an object. When the object implements INotifyLoadData
        /// its BeginLoadData is called. Otherwise, including a null argument, the method returns
        /// without effect, because the is test is false for null.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).BeginLoadData();
        }

        /// <summary>
        /// Counterpart of BeginLoadData, called after the last SetField of a fill. The same rule
        /// applies: only objects implementing INotifyLoadData are notified, and anything else, null
        /// included, is ignored. This class keeps no record of whether BeginLoadData ran, so an
        /// unmatched call is passed straight through to the object.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).EndLoadData();
        }

        #endregion

        /// <summary>
        /// Returns the names of all fields this mapper understands, in a fixed order. A new list is
        /// built on every call, so a caller may add to or remove from the result without affecting
        /// later calls. Every name here has a matching case in both SetField and GetField. A name
        /// added here without those cases would be ignored on write and read back as null.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // The list is created without an initial capacity and nothing is cached, so it is
            // rebuilt and resized on every call.
            List<string> fields = new List<string>();
            // VENDOR comes first and is also the single field of key 0 in GetKeyFields.
            fields.Add("VENDOR");
            fields.Add("VNAME");
            fields.Add("VADDR1");
            fields.Add("VADDR2");
            fields.Add("VCITY");
            fields.Add("VSTATE");
            fields.Add("VZIP");
            fields.Add("VPHONE");
            fields.Add("VFAX");
            fields.Add("VCNAME1");
            fields.Add("VCTELE1");
            fields.Add("VCEXT1");
            fields.Add("VCEML1");
            fields.Add("VCNAME2");
            fields.Add("VCTELE2");
            fields.Add("VCEXT2");
            fields.Add("VCEML2");
            fields.Add("VTYPE");
            fields.Add("VCUST");
            fields.Add("VINACT");
            fields.Add("VDSCPCT");
            fields.Add("VDSCDAY");
            fields.Add("VPMTDAY");
            fields.Add("VDAYTYP");
            fields.Add("VMDRATE");
            fields.Add("VPPSRAT");
            fields.Add("VPTYPE");
            fields.Add("VGLEXP");
            fields.Add("VCCPAY");
            fields.Add("VJCPHS");
            fields.Add("VJCCAT");
            fields.Add("VTAXGRP");
            fields.Add("VTAXCOL");
            fields.Add("VICODE1");
            fields.Add("VICODE2");
            fields.Add("VDCODE");
            fields.Add("VSTBDTL");
            fields.Add("VONEINV");
            fields.Add("VBNKID");
            fields.Add("VBNKACT");
            fields.Add("VATYPE");
            fields.Add("VPNOTE");
            fields.Add("VPDATE");
            fields.Add("VTITLE");
            fields.Add("VINSTID");
            fields.Add("VBNKBR");
            fields.Add("VCBKACT");
            fields.Add("VBNKTT");
            fields.Add("VPMTREF");
            fields.Add("VFM1099");
            fields.Add("VFEDID");
            fields.Add("VTIDNAM");
            fields.Add("VSCNTIN");
            fields.Add("V1099");
            fields.Add("VPRATTY");
            fields.Add("VGENPPS");
            fields.Add("VENTITY");
            fields.Add("VGSTXMT");
            fields.Add("VABN");
            fields.Add("VACN");
            fields.Add("VTAXFIL");
            fields.Add("VDECLDT");
            fields.Add("VVARCER");
            fields.Add("VVARSD");
            fields.Add("VEXPNUM");
            fields.Add("VEXPCER");
            fields.Add("VEXMTSD");
            fields.Add("VEXMTED");
            fields.Add("VGROREV");
            fields.Add("VTY1099");
            fields.Add("VTYDED");
            fields.Add("VLY1099");
            fields.Add("VLYDED");
            fields.Add("VNY1099");
            fields.Add("VNYDED");
            fields.Add("VCANFMT");
            fields.Add("VCANRCT");
            fields.Add("VCANBN1");
            fields.Add("VCANBN2");
            fields.Add("VCANFIR");
            fields.Add("VCANMI");
            fields.Add("VCANLST");
            fields.Add("VCANRAN");
            fields.Add("VCANSIN");
            fields.Add("VOAMT");
            fields.Add("VODSC");
            fields.Add("VRETAIN");
            fields.Add("VMDHELD");
            fields.Add("VOREC");
            fields.Add("VAUTO");
            fields.Add("VLSTINV");
            fields.Add("VLSTIDT");
            fields.Add("VLSTIA");
            fields.Add("VLSTCBK");
            fields.Add("VLSTCHK");
            fields.Add("VLSTCDT");
            fields.Add("VLSTCA");
            fields.Add("VYTDAMT");
            fields.Add("VYTDDO");
            fields.Add("VYTDDT");
            fields.Add("VYTDDL");
            fields.Add("VYTDMD");
            fields.Add("VYTDPD");
            fields.Add("VLYAMT");
            fields.Add("VLYDO");
            fields.Add("VLYDT");
            fields.Add("VLYDL");
            fields.Add("VLYMD");
            fields.Add("VLYPD");
            fields.Add("VNYAMT");
            fields.Add("VNYDO");
            fields.Add("VNYDT");
            fields.Add("VNYDL");
            fields.Add("VNYMD");
            fields.Add("VNYPD");
            fields.Add("VUSELW");
            fields.Add("VGLIPR");
            fields.Add("VGLRPC");
            fields.Add("VGLICMP");
            fields.Add("VGLIPOL");
            fields.Add("VGLIRD");
            fields.Add("VGLOVRD");
            fields.Add("VGLIEFF");
            fields.Add("VGLIEXP");
            fields.Add("VGLILIM");
            fields.Add("VAIPR");
            fields.Add("VAIRPC");
            fields.Add("VAICMP");
            fields.Add("VAIPOL");
            fields.Add("VAIRD");
            fields.Add("VAIOVRD");
            fields.Add("VAIEFF");
            fields.Add("VAIEXP");
            fields.Add("VAILIM");
            fields.Add("VWCIPR");
            fields.Add("VWCRPC");
            fields.Add("VWCICMP");
            fields.Add("VWCIPOL");
            fields.Add("VWCRD");
            fields.Add("VWCOVRD");
            fields.Add("VWCIEFF");
            fields.Add("VWCIEXP");
            fields.Add("VWCILIM");
            fields.Add("VUIPR");
            fields.Add("VUIRPC");
            fields.Add("VUICMP");
            fields.Add("VUIPOL");
            fields.Add("VUIRD");
            fields.Add("VUOVRD");
            fields.Add("VUIEFF");
            fields.Add("VUIEXP");
            fields.Add("VUILIM");
            fields.Add("VM1IPR");
            fields.Add("VM1RPC");
            fields.Add("VM1ICMP");
            fields.Add("VM1IPOL");
            fields.Add("VM1RD");
            fields.Add("VM1OVRD");
            fields.Add("VM1IEFF");
            fields.Add("VM1IEXP");
            fields.Add("VM1ILIM");
            fields.Add("VM2IPR");
            fields.Add("VM2IRPC");
            fields.Add("VM2ICMP");
            fields.Add("VM2IPOL");
            fields.Add("VM2IRD");
            fields.Add("VM2OVRD");
            fields.Add("VM2IEFF");
            fields.Add("VM2IEXP");
            fields.Add("VM2ILIM");
            fields.Add("VHOLD");
            fields.Add("VINCLD");
            fields.Add("VPAMT");
            fields.Add("VPRETP");
            fields.Add("VPDSC");
            fields.Add("VPRETH");
            fields.Add("VPMDED");
            // VCOMPID is the single field of key 30 in GetKeyFields.
            fields.Add("VCOMPID");
            fields.Add("VOSTMP");
            // VDSTMP and VTSTMP both map onto the one DateTimeStamp property. SetField takes the
            // date part from the first and the time part from the second.
            fields.Add("VDSTMP");
            fields.Add("VTSTMP");
            // The List is handed out as IEnumerable<string>; since it is a fresh instance, a
            // caller that casts it back and edits it changes only its own copy.
            return fields;
        }

        /// <summary>
        /// Returns the fields that make up the key with the given number, and each supported key
        /// has exactly one field. For example, keyNum 28 matches the VNAME case and returns a list
        /// holding just "VNAME", while keyNum 0 returns a list holding "VENDOR". Any other number,
        /// such as 1, reaches the default case and throws NotImplementedException, so callers must
        /// use only the values defined in AlternateKey.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // The enum members are cast to int so they can serve as constant case labels against
            // the int parameter.
            switch (keyNum)
            {
                case (int)APVendorDataMapper.AlternateKey.Primary_Key:
                    keyFields.Add("VENDOR");
                    break;
                case (int)APVendorDataMapper.AlternateKey.VNAME:
                    keyFields.Add("VNAME");
                    break;
                case (int)APVendorDataMapper.AlternateKey.VCOMPID:
                    keyFields.Add("VCOMPID");
                    break;
                // An unknown key number is reported by exception rather than by an empty list, so
                // callers cannot treat "no key fields" as a normal result.
                default:
                    throw new NotImplementedException();
            }
            // A new list on each call, as in GetFields, so callers own what they receive.
            return keyFields;
        }

        /// <summary>
        /// Writes one field value onto an APVendor. The field name picks a case that casts value to
        /// the property's type and assigns it. These are unboxing casts, so the boxed value must be
        /// exactly that type: a boxed int passed for a short field such as VTYPE throws
        /// InvalidCastException, and null for a bool, double or integer field throws
        /// NullReferenceException. A null value for a string field stores null. An unknown name, or
        /// an object that is not an APVendor, changes nothing and raises no error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // as yields null both for a null argument and for an object of any other type, and the
            // next test turns both into a silent no-op.
            APVendor vendor = dataObject as APVendor;
            if (vendor != null)
            {
                // Cases follow the order of GetFields. Apart from the two stamp fields at the end,
                // no case reads the vendor's current state, so the order in which a caller sets
                // the other fields does not change the result.
                switch (fieldName)
                {
                    // VENDOR is the key 0 field. It is stored as given, with no check for
                    // duplicates, empty strings or length.
                    case "VENDOR":
                        vendor.Vendor = (string)value;
                        break;
                    case "VNAME":
                        vendor.Name = (string)value;
                        break;
                    case "VADDR1":
                        vendor.Address1 = (string)value;
                        break;
                    case "VADDR2":
                        vendor.Address2 = (string)value;
                        break;
                    case "VCITY":
                        vendor.City = (string)value;
                        break;
                    case "VSTATE":
                        vendor.State = (string)value;
                        break;
                    case "VZIP":
                        vendor.ZIP = (string)value;
                        break;
                    case "VPHONE":
                        vendor.Telephone = (string)value;
                        break;
                    case "VFAX":
                        vendor.FaxNumber = (string)value;
                        break;
                    case "VCNAME1":
                        vendor.Contact1Name = (string)value;
                        break;
                    case "VCTELE1":
                        vendor.Contact1Telephone = (string)value;
                        break;
                    case "VCEXT1":
                        vendor.Contact1Extension = (string)value;
                        break;
                    case "VCEML1":
                        vendor.Contact1EmailAddress = (string)value;
                        break;
                    case "VCNAME2":
                        vendor.Contact2Name = (string)value;
                        break;
                    case "VCTELE2":
                        vendor.Contact2Telephone = (string)value;
                        break;
                    case "VCEXT2":
                        vendor.Contact2Extension = (string)value;
                        break;
                    case "VCEML2":
                        vendor.Contact2EmailAddress = (string)value;
                        break;
                    // VTYPE is unboxed as short, as are VDAYTYP, VPTYPE, VTAXCOL, VSTBDTL, VATYPE,
                    // V1099, VENTITY and VCANRCT, so each needs a boxed Int16 and not an Int32 of
                    // the same value.
                    case "VTYPE":
                        vendor.Type = (short)value;
                        break;
                    case "VCUST":
                        vendor.CustomerNumber = (string)value;
                        break;
                    // VINACT is unboxed as bool, like every other case cast to bool. A flag held
                    // as a number such as 0 or 1 is not converted and throws InvalidCastException.
                    case "VINACT":
                        vendor.Inactive = (bool)value;
                        break;
                    // VDSCPCT is unboxed as double, as are the other cases below that cast to
                    // double, so a decimal or float value throws rather than being converted.
                    case "VDSCPCT":
                        vendor.DiscountPercent = (double)value;
                        break;
                    // VDSCDAY, VPMTDAY, VINSTID and VBNKTT are unboxed as ushort. A boxed value of
                    // any other integer type throws, even when the number would fit.
                    case "VDSCDAY":
                        vendor.DiscountDays = (ushort)value;
                        break;
                    case "VPMTDAY":
                        vendor.PaymentDays = (ushort)value;
                        break;
                    case "VDAYTYP":
                        vendor.PmtDaysType = (short)value;
                        break;
                    case "VMDRATE":
                        vendor.WorkersCompRate = (double)value;
                        break;
                    case "VPPSRAT":
                        vendor.MiscDeduction2Rate = (double)value;
                        break;
                    case "VPTYPE":
                        vendor.DefaultPaymentType = (short)value;
                        break;
                    case "VGLEXP":
                        vendor.ExpenseAccount = (string)value;
                        break;
                    case "VCCPAY":
                        vendor.CreditCardPayable = (string)value;
                        break;
                    case "VJCPHS":
                        vendor.CostCode = (string)value;
                        break;
                    case "VJCCAT":
                        vendor.Category = (string)value;
                        break;
                    case "VTAXGRP":
                        vendor.VendorTaxGroup = (string)value;
                        break;
                    case "VTAXCOL":
                        vendor.PrefilledTaxAmount = (short)value;
                        break;
                    case "VICODE1":
                        vendor.InvoiceCode1Default = (string)value;
                        break;
                    case "VICODE2":
                        vendor.InvoiceCode2Default = (string)value;
                        break;
                    case "VDCODE":
                        vendor.DistCodeDefault = (string)value;
                        break;
                    case "VSTBDTL":
                        vendor.CheckStubDetail = (short)value;
                        break;
                    case "VONEINV":
                        vendor.OneInvoiceperCheck = (bool)value;
                        break;
                    // VBNKID is unboxed as uint, as are VBNKBR, VCANSIN, VAUTO and VLSTCHK. A
                    // signed int with the same numeric value does not unbox to uint and throws.
                    case "VBNKID":
                        vendor.BankID = (uint)value;
                        break;
                    case "VBNKACT":
                        vendor.BankAccount = (string)value;
                        break;
                    case "VATYPE":
                        vendor.AccountType = (short)value;
                        break;
                    case "VPNOTE":
                        vendor.PrenoteOnly = (bool)value;
                        break;
                    // VPDATE is the first nullable date. A DBNull value stores null; otherwise the
                    // value is unboxed to DateTime?, which accepts a boxed DateTime and also a
                    // plain null, so both null and DBNull clear the date. Any other type, such as
                    // a date held as a string, throws InvalidCastException. The cases that cast to
                    // DateTime? are the only ones in this method that test for DBNull.
                    case "VPDATE":
                        if (value is DBNull)
                            vendor.PrenoteDate = null;
                        else
                            vendor.PrenoteDate = (DateTime?)(value);
                        break;
                    case "VTITLE":
                        vendor.TitleofAccount = (string)value;
                        break;
                    case "VINSTID":
                        vendor.InstitutionID = (ushort)value;
                        break;
                    case "VBNKBR":
                        vendor.BranchRoutingNumber = (uint)value;
                        break;
                    case "VCBKACT":
                        vendor.CanadianBankAccount = (string)value;
                        break;
                    case "VBNKTT":
                        vendor.TransactionType = (ushort)value;
                        break;
                    case "VPMTREF":
                        vendor.PaymentReference = (string)value;
                        break;
                    case "VFM1099":
                        vendor.ReceivesForm1099 = (bool)value;
                        break;
                    case "VFEDID":
                        vendor.RecipientID = (string)value;
                        break;
                    case "VTIDNAM":
                        vendor.RecipientTaxIDName = (string)value;
                        break;
                    case "VSCNTIN":
                        vendor.SecondTINNotice = (bool)value;
                        break;
                    case "V1099":
                        vendor.FormType = (short)value;
                        break;
                    case "VPRATTY":
                        vendor.Grossproceedstoatty = (bool)value;
                        break;
                    case "VGENPPS":
                        vendor.GeneratePaymentSummary = (bool)value;
                        break;
                    case "VENTITY":
                        vendor.EntityType = (short)value;
                        break;
                    case "VGSTXMT":
                        vendor.GSTExempt = (bool)value;
                        break;
                    case "VABN":
                        vendor.AustralianBusNumber = (string)value;
                        break;
                    case "VACN":
                        vendor.AustralianCompNumber = (string)value;
                        break;
                    case "VTAXFIL":
                        vendor.TaxFileNumber = (string)value;
                        break;
                    // VDECLDT repeats the DBNull-to-null pattern of VPDATE. So does every later
                    // case that casts to DateTime?, down to VM2IEXP.
                    case "VDECLDT":
                        if (value is DBNull)
                            vendor.DeclarationSignedDate = null;
                        else
                            vendor.DeclarationSignedDate = (DateTime?)(value);
                        break;
                    case "VVARCER":
                        vendor.VariationCertificateNum = (string)value;
                        break;
                    case "VVARSD":
                        if (value is DBNull)
                            vendor.VariationStartDate = null;
                        else
                            vendor.VariationStartDate = (DateTime?)(value);
                        break;
                    case "VEXPNUM":
                        vendor.ReportExemptNumber = (string)value;
                        break;
                    case "VEXPCER":
                        vendor.DeductExemptCertNum = (string)value;
                        break;
                    case "VEXMTSD":
                        if (value is DBNull)
                            vendor.ExemptionStartDate = null;
                        else
                            vendor.ExemptionStartDate = (DateTime?)(value);
                        break;
                    case "VEXMTED":
                        if (value is DBNull)
                            vendor.ExemptionExpiryDate = null;
                        else
                            vendor.ExemptionExpiryDate = (DateTime?)(value);
                        break;
                    case "VGROREV":
                        vendor.Grossrevenue = (double)value;
                        break;
                    // VTY1099 through VNYDED are three pairs of doubles with the TY, LY and NY
                    // prefixes. Each is stored independently, and nothing here relates one year's
                    // value to another.
                    case "VTY1099":
                        vendor.AmtPaidThisYr = (double)value;
                        break;
                    case "VTYDED":
                        vendor.MiscDedc2AmtDedThsYr = (double)value;
                        break;
                    case "VLY1099":
                        vendor.AmtPaidLastYr = (double)value;
                        break;
                    case "VLYDED":
                        vendor.MiscDedc2AmtDedLstYr = (double)value;
                        break;
                    case "VNY1099":
                        vendor.AmtPaidNextYr = (double)value;
                        break;
                    case "VNYDED":
                        vendor.MiscDedc2AmtDedNxtYr = (double)value;
                        break;
                    case "VCANFMT":
                        vendor.ReceivesFormT5018 = (bool)value;
                        break;
                    case "VCANRCT":
                        vendor.RecipientType = (short)value;
                        break;
                    case "VCANBN1":
                        vendor.BusinessNameLine1 = (string)value;
                        break;
                    case "VCANBN2":
                        vendor.BusinessNameLine2 = (string)value;
                        break;
                    case "VCANFIR":
                        vendor.FirstName = (string)value;
                        break;
                    case "VCANMI":
                        vendor.MiddleInitial = (string)value;
                        break;
                    case "VCANLST":
                        vendor.LastName = (string)value;
                        break;
                    case "VCANRAN":
                        vendor.RecipientAccountNumber = (string)value;
                        break;
                    case "VCANSIN":
                        vendor.SocialInsuranceNumber = (uint)value;
                        break;
                    case "VOAMT":
                        vendor.OutstndgAmount = (double)value;
                        break;
                    case "VODSC":
                        vendor.OutstndgDiscount = (double)value;
                        break;
                    case "VRETAIN":
                        vendor.RetainageBeingHeld = (double)value;
                        break;
                    case "VMDHELD":
                        vendor.WorkersCompWithheld = (double)value;
                        break;
                    case "VOREC":
                        vendor.OpenPaymentsbyCC = (double)value;
                        break;
                    case "VAUTO":
                        vendor.LastAutoNumberUsed = (uint)value;
                        break;
                    case "VLSTINV":
                        vendor.LastInvoice = (string)value;
                        break;
                    case "VLSTIDT":
                        if (value is DBNull)
                            vendor.LastInvDate = null;
                        else
                            vendor.LastInvDate = (DateTime?)(value);
                        break;
                    case "VLSTIA":
                        vendor.LastInvAmount = (double)value;
                        break;
                    case "VLSTCBK":
                        vendor.LastCheckBankAcct = (string)value;
                        break;
                    case "VLSTCHK":
                        vendor.LastCheck = (uint)value;
                        break;
                    case "VLSTCDT":
                        if (value is DBNull)
                            vendor.LastCheckDate = null;
                        else
                            vendor.LastCheckDate = (DateTime?)(value);
                        break;
                    case "VLSTCA":
                        vendor.LastCheckAmount = (double)value;
                        break;
                    // VYTDAMT through VNYPD form three parallel groups of six doubles, prefixed
                    // VYTD, VLY and VNY. Each is a plain assignment, so nothing in this mapper
                    // keeps totals across the groups consistent.
                    case "VYTDAMT":
                        vendor.YTDAmount = (double)value;
                        break;
                    case "VYTDDO":
                        vendor.YTDDiscountOffered = (double)value;
                        break;
                    case "VYTDDT":
                        vendor.YTDDiscountTaken = (double)value;
                        break;
                    case "VYTDDL":
                        vendor.YTDDiscountLost = (double)value;
                        break;
                    case "VYTDMD":
                        vendor.YTDWorkersComp = (double)value;
                        break;
                    case "VYTDPD":
                        vendor.YTDPaid = (double)value;
                        break;
                    case "VLYAMT":
                        vendor.LastYrAmount = (double)value;
                        break;
                    case "VLYDO":
                        vendor.LastYrDiscOfrd = (double)value;
                        break;
                    case "VLYDT":
                        vendor.LastYrDiscTakn = (double)value;
                        break;
                    case "VLYDL":
                        vendor.LastYrDiscLost = (double)value;
                        break;
                    case "VLYMD":
                        vendor.LastYrWorkersComp = (double)value;
                        break;
                    case "VLYPD":
                        vendor.LastYrAmtPaid = (double)value;
                        break;
                    case "VNYAMT":
                        vendor.NextYrAmount = (double)value;
                        break;
                    case "VNYDO":
                        vendor.NextYrDiscOfrd = (double)value;
                        break;
                    case "VNYDT":
                        vendor.NextYrDiscTakn = (double)value;
                        break;
                    case "VNYDL":
                        vendor.NextYrDiscLost = (double)value;
                        break;
                    case "VNYMD":
                        vendor.NextYrWorkersComp = (double)value;
                        break;
                    case "VNYPD":
                        vendor.NextYrAmtPaid = (double)value;
                        break;
                    case "VUSELW":
                        vendor.ReceivesLienWaiver = (bool)value;
                        break;
                    // The blocks prefixed VGL, VAI, VWC, VU, VM1 and VM2 share one layout by type:
                    // two bools, two strings, a nullable date, a bool, two more nullable dates and
                    // a double. The exact names inside a block vary, for example VWCRD and VUOVRD,
                    // so a new case must copy the block's names rather than a pattern.
                    case "VGLIPR":
                        vendor.GenLiabInsProofReq = (bool)value;
                        break;
                    case "VGLRPC":
                        vendor.GLInsReqreperCommtmnt = (bool)value;
                        break;
                    case "VGLICMP":
                        vendor.GLInsCompany = (string)value;
                        break;
                    case "VGLIPOL":
                        vendor.GLInsPolicyNumber = (string)value;
                        break;
                    case "VGLIRD":
                        if (value is DBNull)
                            vendor.GLInsReceivedDt = null;
                        else
                            vendor.GLInsReceivedDt = (DateTime?)(value);
                        break;
                    case "VGLOVRD":
                        vendor.GLInsOverride = (bool)value;
                        break;
                    case "VGLIEFF":
                        if (value is DBNull)
                            vendor.GLInsEffectiveDt = null;
                        else
                            vendor.GLInsEffectiveDt = (DateTime?)(value);
                        break;
                    case "VGLIEXP":
                        if (value is DBNull)
                            vendor.GLInsExpirationDt = null;
                        else
                            vendor.GLInsExpirationDt = (DateTime?)(value);
                        break;
                    case "VGLILIM":
                        vendor.GLInsLimit = (double)value;
                        break;
                    // The VAI block follows the same layout by type as the VGL block above.
                    case "VAIPR":
                        vendor.AutoInsProofReq = (bool)value;
                        break;
                    case "VAIRPC":
                        vendor.AutInsReqrperCommtmnt = (bool)value;
                        break;
                    case "VAICMP":
                        vendor.AutoInsCompany = (string)value;
                        break;
                    case "VAIPOL":
                        vendor.AutoInsPolicyNum = (string)value;
                        break;
                    case "VAIRD":
                        if (value is DBNull)
                            vendor.AutoInsReceivedDt = null;
                        else
                            vendor.AutoInsReceivedDt = (DateTime?)(value);
                        break;
                    case "VAIOVRD":
                        vendor.AutoInsOverride = (bool)value;
                        break;
                    case "VAIEFF":
                        if (value is DBNull)
                            vendor.AutoInsEffectDt = null;
                        else
                            vendor.AutoInsEffectDt = (DateTime?)(value);
                        break;
                    case "VAIEXP":
                        if (value is DBNull)
                            vendor.AutoInsExpirDt = null;
                        else
                            vendor.AutoInsExpirDt = (DateTime?)(value);
                        break;
                    case "VAILIM":
                        vendor.AutoInsLimit = (double)value;
                        break;
                    // The VWC block uses VWCRD, not a VWCIRD form, for its first date; the string
                    // must match GetFields exactly.
                    case "VWCIPR":
                        vendor.WorkCompInsProofReq = (bool)value;
                        break;
                    case "VWCRPC":
                        vendor.WrkCmpReqrperCommtmnt = (bool)value;
                        break;
                    case "VWCICMP":
                        vendor.WorkCompInsCmpany = (string)value;
                        break;
                    case "VWCIPOL":
                        vendor.WorkCompPolicyNum = (string)value;
                        break;
                    case "VWCRD":
                        if (value is DBNull)
                            vendor.WorkCompInsReceivedDt = null;
                        else
                            vendor.WorkCompInsReceivedDt = (DateTime?)(value);
                        break;
                    case "VWCOVRD":
                        vendor.WorkCompInsOverride = (bool)value;
                        break;
                    case "VWCIEFF":
                        if (value is DBNull)
                            vendor.WorkCompEffectDt = null;
                        else
                            vendor.WorkCompEffectDt = (DateTime?)(value);
                        break;
                    case "VWCIEXP":
                        if (value is DBNull)
                            vendor.WorkCompExpirDt = null;
                        else
                            vendor.WorkCompExpirDt = (DateTime?)(value);
                        break;
                    case "VWCILIM":
                        vendor.WorkCompInsLimit = (double)value;
                        break;
                    case "VUIPR":
                        vendor.UmbrellaInsProofReq = (bool)value;
                        break;
                    case "VUIRPC":
                        vendor.UmbInsReqrperCommtmnt = (bool)value;
                        break;
                    case "VUICMP":
                        vendor.UmbrellaInsCompany = (string)value;
                        break;
                    case "VUIPOL":
                        vendor.UmbInsPolicyNum = (string)value;
                        break;
                    case "VUIRD":
                        if (value is DBNull)
                            vendor.UmbInsReceivedDt = null;
                        else
                            vendor.UmbInsReceivedDt = (DateTime?)(value);
                        break;
                    case "VUOVRD":
                        vendor.UmbrellaInsOverride = (bool)value;
                        break;
                    case "VUIEFF":
                        if (value is DBNull)
                            vendor.UmbInsEffectiveDt = null;
                        else
                            vendor.UmbInsEffectiveDt = (DateTime?)(value);
                        break;
                    case "VUIEXP":
                        if (value is DBNull)
                            vendor.UmbInsExpirDt = null;
                        else
                            vendor.UmbInsExpirDt = (DateTime?)(value);
                        break;
                    case "VUILIM":
                        vendor.UmbrellaInsLimit = (double)value;
                        break;
                    // The VM1 and VM2 blocks follow the same layout; VM2 uses VM2IRPC and VM2IRD
                    // where VM1 uses VM1RPC and VM1RD.
                    case "VM1IPR":
                        vendor.Custom1InsProofReq = (bool)value;
                        break;
                    case "VM1RPC":
                        vendor.Cstm1InsReqrperCommt = (bool)value;
                        break;
                    case "VM1ICMP":
                        vendor.Custom1InsCompany = (string)value;
                        break;
                    case "VM1IPOL":
                        vendor.Custom1InsPolicyNum = (string)value;
                        break;
                    case "VM1RD":
                        if (value is DBNull)
                            vendor.Custom1InsReceivedDt = null;
                        else
                            vendor.Custom1InsReceivedDt = (DateTime?)(value);
                        break;
                    case "VM1OVRD":
                        vendor.Custom1InsOverride = (bool)value;
                        break;
                    case "VM1IEFF":
                        if (value is DBNull)
                            vendor.Custom1InsEffectiveDt = null;
                        else
                            vendor.Custom1InsEffectiveDt = (DateTime?)(value);
                        break;
                    case "VM1IEXP":
                        if (value is DBNull)
                            vendor.Custom1InsExpiratnDt = null;
                        else
                            vendor.Custom1InsExpiratnDt = (DateTime?)(value);
                        break;
                    case "VM1ILIM":
                        vendor.Custom1InsLimit = (double)value;
                        break;
                    case "VM2IPR":
                        vendor.Custom2InsProofReq = (bool)value;
                        break;
                    case "VM2IRPC":
                        vendor.Cstm2InsReqrperCommt = (bool)value;
                        break;
                    case "VM2ICMP":
                        vendor.Custom2InsCompany = (string)value;
                        break;
                    case "VM2IPOL":
                        vendor.Custom2InsPolicyNum = (string)value;
                        break;
                    case "VM2IRD":
                        if (value is DBNull)
                            vendor.Custom2InsReceivedDt = null;
                        else
                            vendor.Custom2InsReceivedDt = (DateTime?)(value);
                        break;
                    case "VM2OVRD":
                        vendor.Custom2InsOverride = (bool)value;
                        break;
                    case "VM2IEFF":
                        if (value is DBNull)
                            vendor.Custom2InsEffectiveDt = null;
                        else
                            vendor.Custom2InsEffectiveDt = (DateTime?)(value);
                        break;
                    case "VM2IEXP":
                        if (value is DBNull)
                            vendor.Custom2InsExpiratnDt = null;
                        else
                            vendor.Custom2InsExpiratnDt = (DateTime?)(value);
                        break;
                    case "VM2ILIM":
                        vendor.Custom2InsLimit = (double)value;
                        break;
                    // VHOLD is the one field unboxed as byte, so a value boxed as any wider
                    // integer type throws.
                    case "VHOLD":
                        vendor.OnholdStatus = (byte)value;
                        break;
                    case "VINCLD":
                        vendor.IncludedforPmt = (bool)value;
                        break;
                    case "VPAMT":
                        vendor.PmtAmount = (double)value;
                        break;
                    case "VPRETP":
                        vendor.PmtRetainagetoPay = (double)value;
                        break;
                    case "VPDSC":
                        vendor.PmtDiscount = (double)value;
                        break;
                    case "VPRETH":
                        vendor.PmtRetainagetoHold = (double)value;
                        break;
                    case "VPMDED":
                        vendor.PmtWorkersComp = (double)value;
                        break;
                    // VCOMPID is the key 30 field and, like VENDOR, is stored without checks.
                    case "VCOMPID":
                        vendor.ABCompanyID = (string)value;
                        break;
                    case "VOSTMP":
                        vendor.OperatorStamp = (string)value;
                        break;
                    // VDSTMP and VTSTMP share DateTimeStamp. VDSTMP replaces only the year, month
                    // and day and keeps the stamp's current hour, minute and second. For example,
                    // if the stamp holds 09:15:30 and the value's time is 00:00:00, the result is
                    // the value's date at 09:15:30. Unlike the nullable dates, DBNull or null here
                    // throws, because the value is unboxed straight to DateTime.
                    case "VDSTMP":
                        DateTime asbsDate = (DateTime)value;
                        // The constructor takes no milliseconds, so any fraction of a second in
                        // the old stamp is dropped. The result's Kind is Unspecified whatever the
                        // Kind of either input.
                        vendor.DateTimeStamp = new DateTime(asbsDate.Year, asbsDate.Month, asbsDate.Day, vendor.DateTimeStamp.Hour, vendor.DateTimeStamp.Minute, vendor.DateTimeStamp.Second);
                        break;
                    // VTSTMP is the mirror: it keeps the stamp's date and takes the hour, minute
                    // and second from the value. Each case preserves the half it does not own, so
                    // setting VDSTMP then VTSTMP, or the reverse, gives the same combined stamp.
                    // Setting only one leaves the other half as it already was on the object.
                    case "VTSTMP":
                        DateTime asbsTime = (DateTime)value;
                        // The value's date part is ignored here; only its time of day survives,
                        // again without milliseconds.
                        vendor.DateTimeStamp = new DateTime(vendor.DateTimeStamp.Year, vendor.DateTimeStamp.Month, vendor.DateTimeStamp.Day, asbsTime.Hour, asbsTime.Minute, asbsTime.Second);
                        break;
                    // Unknown names land here and are dropped silently, so a misspelt field name
                    // in a caller leaves the property unchanged with no error.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one field from an APVendor and returns it boxed as object. Value-type properties
        /// come back boxed as their declared type, and strings are returned as they are. The result
        /// stays null when the object is not an APVendor, when the name is unknown, or when the
        /// property itself is null, so a null result alone does not tell those cases apart.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            APVendor vendor = dataObject as APVendor;
            // Starts as null, so every path that assigns nothing, including the default case and a
            // non-vendor object, returns null.
            object result = null;
            if (vendor != null)
            {
                // Same names and order as SetField. A case added to one switch needs its twin in
                // the other, or values written under that name cannot be read back.
                switch (fieldName)
                {
                    case "VENDOR":
                        // The key 0 field, returned as stored, without trimming or padding.
                        result = vendor.Vendor;
                        break;
                    case "VNAME":
                        result = vendor.Name;
                        break;
                    case "VADDR1":
                        result = vendor.Address1;
                        break;
                    case "VADDR2":
                        result = vendor.Address2;
                        break;
                    case "VCITY":
                        result = vendor.City;
                        break;
                    case "VSTATE":
                        result = vendor.State;
                        break;
                    case "VZIP":
                        result = vendor.ZIP;
                        break;
                    case "VPHONE":
                        result = vendor.Telephone;
                        break;
                    case "VFAX":
                        result = vendor.FaxNumber;
                        break;
                    case "VCNAME1":
                        result = vendor.Contact1Name;
                        break;
                    case "VCTELE1":
                        result = vendor.Contact1Telephone;
                        break;
                    case "VCEXT1":
                        result = vendor.Contact1Extension;
                        break;
                    case "VCEML1":
                        result = vendor.Contact1EmailAddress;
                        break;
                    case "VCNAME2":
                        result = vendor.Contact2Name;
                        break;
                    case "VCTELE2":
                        result = vendor.Contact2Telephone;
                        break;
                    case "VCEXT2":
                        result = vendor.Contact2Extension;
                        break;
                    case "VCEML2":
                        result = vendor.Contact2EmailAddress;
                        break;
                    case "VTYPE":
                        result = vendor.Type;
                        break;
                    case "VCUST":
                        result = vendor.CustomerNumber;
                        break;
                    case "VINACT":
                        result = vendor.Inactive;
                        break;
                    case "VDSCPCT":
                        result = vendor.DiscountPercent;
                        break;
                    case "VDSCDAY":
                        result = vendor.DiscountDays;
                        break;
                    case "VPMTDAY":
                        result = vendor.PaymentDays;
                        break;
                    case "VDAYTYP":
                        result = vendor.PmtDaysType;
                        break;
                    case "VMDRATE":
                        result = vendor.WorkersCompRate;
                        break;
                    case "VPPSRAT":
                        result = vendor.MiscDeduction2Rate;
                        break;
                    case "VPTYPE":
                        result = vendor.DefaultPaymentType;
                        break;
                    case "VGLEXP":
                        result = vendor.ExpenseAccount;
                        break;
                    case "VCCPAY":
                        result = vendor.CreditCardPayable;
                        break;
                    case "VJCPHS":
                        result = vendor.CostCode;
                        break;
                    case "VJCCAT":
                        result = vendor.Category;
                        break;
                    case "VTAXGRP":
                        result = vendor.VendorTaxGroup;
                        break;
                    case "VTAXCOL":
                        result = vendor.PrefilledTaxAmount;
                        break;
                    case "VICODE1":
                        result = vendor.InvoiceCode1Default;
                        break;
                    case "VICODE2":
                        result = vendor.InvoiceCode2Default;
                        break;
                    case "VDCODE":
                        result = vendor.DistCodeDefault;
                        break;
                    case "VSTBDTL":
                        result = vendor.CheckStubDetail;
                        break;
                    case "VONEINV":
                        result = vendor.OneInvoiceperCheck;
                        break;
                    case "VBNKID":
                        result = vendor.BankID;
                        break;
                    case "VBNKACT":
                        result = vendor.BankAccount;
                        break;
                    case "VATYPE":
                        result = vendor.AccountType;
                        break;
                    case "VPNOTE":
                        result = vendor.PrenoteOnly;
                        break;
                    // A nullable date with no value boxes to a plain null, not DBNull, even though
                    // SetField accepts DBNull for the same field. A caller writing the result to
                    // storage that needs DBNull must convert it itself.
                    case "VPDATE":
                        result = vendor.PrenoteDate;
                        break;
                    case "VTITLE":
                        result = vendor.TitleofAccount;
                        break;
                    case "VINSTID":
                        result = vendor.InstitutionID;
                        break;
                    case "VBNKBR":
                        result = vendor.BranchRoutingNumber;
                        break;
                    case "VCBKACT":
                        result = vendor.CanadianBankAccount;
                        break;
                    case "VBNKTT":
                        result = vendor.TransactionType;
                        break;
                    case "VPMTREF":
                        result = vendor.PaymentReference;
                        break;
                    case "VFM1099":
                        result = vendor.ReceivesForm1099;
                        break;
                    case "VFEDID":
                        result = vendor.RecipientID;
                        break;
                    case "VTIDNAM":
                        result = vendor.RecipientTaxIDName;
                        break;
                    case "VSCNTIN":
                        result = vendor.SecondTINNotice;
                        break;
                    case "V1099":
                        result = vendor.FormType;
                        break;
                    case "VPRATTY":
                        result = vendor.Grossproceedstoatty;
                        break;
                    case "VGENPPS":
                        result = vendor.GeneratePaymentSummary;
                        break;
                    case "VENTITY":
                        result = vendor.EntityType;
                        break;
                    case "VGSTXMT":
                        result = vendor.GSTExempt;
                        break;
                    case "VABN":
                        result = vendor.AustralianBusNumber;
                        break;
                    case "VACN":
                        result = vendor.AustralianCompNumber;
                        break;
                    case "VTAXFIL":
                        result = vendor.TaxFileNumber;
                        break;
                    case "VDECLDT":
                        result = vendor.DeclarationSignedDate;
                        break;
                    case "VVARCER":
                        result = vendor.VariationCertificateNum;
                        break;
                    case "VVARSD":
                        result = vendor.VariationStartDate;
                        break;
                    case "VEXPNUM":
                        result = vendor.ReportExemptNumber;
                        break;
                    case "VEXPCER":
                        result = vendor.DeductExemptCertNum;
                        break;
                    case "VEXMTSD":
                        result = vendor.ExemptionStartDate;
                        break;
                    case "VEXMTED":
                        result = vendor.ExemptionExpiryDate;
                        break;
                    case "VGROREV":
                        result = vendor.Grossrevenue;
                        break;
                    case "VTY1099":
                        result = vendor.AmtPaidThisYr;
                        break;
                    case "VTYDED":
                        result = vendor.MiscDedc2AmtDedThsYr;
                        break;
                    case "VLY1099":
                        result = vendor.AmtPaidLastYr;
                        break;
                    case "VLYDED":
                        result = vendor.MiscDedc2AmtDedLstYr;
                        break;
                    case "VNY1099":
                        result = vendor.AmtPaidNextYr;
                        break;
                    case "VNYDED":
                        result = vendor.MiscDedc2AmtDedNxtYr;
                        break;
                    case "VCANFMT":
                        result = vendor.ReceivesFormT5018;
                        break;
                    case "VCANRCT":
                        result = vendor.RecipientType;
                        break;
                    case "VCANBN1":
                        result = vendor.BusinessNameLine1;
                        break;
                    case "VCANBN2":
                        result = vendor.BusinessNameLine2;
                        break;
                    case "VCANFIR":
                        result = vendor.FirstName;
                        break;
                    case "VCANMI":
                        result = vendor.MiddleInitial;
                        break;
                    case "VCANLST":
                        result = vendor.LastName;
                        break;
                    case "VCANRAN":
                        result = vendor.RecipientAccountNumber;
                        break;
                    case "VCANSIN":
                        result = vendor.SocialInsuranceNumber;
                        break;
                    case "VOAMT":
                        result = vendor.OutstndgAmount;
                        break;
                    case "VODSC":
                        result = vendor.OutstndgDiscount;
                        break;
                    case "VRETAIN":
                        result = vendor.RetainageBeingHeld;
                        break;
                    case "VMDHELD":
                        result = vendor.WorkersCompWithheld;
                        break;
                    case "VOREC":
                        result = vendor.OpenPaymentsbyCC;
                        break;
                    case "VAUTO":
                        result = vendor.LastAutoNumberUsed;
                        break;
                    case "VLSTINV":
                        result = vendor.LastInvoice;
                        break;
                    case "VLSTIDT":
                        result = vendor.LastInvDate;
                        break;
                    case "VLSTIA":
                        result = vendor.LastInvAmount;
                        break;
                    case "VLSTCBK":
                        result = vendor.LastCheckBankAcct;
                        break;
                    case "VLSTCHK":
                        result = vendor.LastCheck;
                        break;
                    case "VLSTCDT":
                        result = vendor.LastCheckDate;
                        break;
                    case "VLSTCA":
                        result = vendor.LastCheckAmount;
                        break;
                    // The YTD, last-year and next-year groups are read one property at a time, and
                    // no totals are computed here.
                    case "VYTDAMT":
                        result = vendor.YTDAmount;
                        break;
                    case "VYTDDO":
                        result = vendor.YTDDiscountOffered;
                        break;
                    case "VYTDDT":
                        result = vendor.YTDDiscountTaken;
                        break;
                    case "VYTDDL":
                        result = vendor.YTDDiscountLost;
                        break;
                    case "VYTDMD":
                        result = vendor.YTDWorkersComp;
                        break;
                    case "VYTDPD":
                        result = vendor.YTDPaid;
                        break;
                    case "VLYAMT":
                        result = vendor.LastYrAmount;
                        break;
                    case "VLYDO":
                        result = vendor.LastYrDiscOfrd;
                        break;
                    case "VLYDT":
                        result = vendor.LastYrDiscTakn;
                        break;
                    case "VLYDL":
                        result = vendor.LastYrDiscLost;
                        break;
                    case "VLYMD":
                        result = vendor.LastYrWorkersComp;
                        break;
                    case "VLYPD":
                        result = vendor.LastYrAmtPaid;
                        break;
                    case "VNYAMT":
                        result = vendor.NextYrAmount;
                        break;
                    case "VNYDO":
                        result = vendor.NextYrDiscOfrd;
                        break;
                    case "VNYDT":
                        result = vendor.NextYrDiscTakn;
                        break;
                    case "VNYDL":
                        result = vendor.NextYrDiscLost;
                        break;
                    case "VNYMD":
                        result = vendor.NextYrWorkersComp;
                        break;
                    case "VNYPD":
                        result = vendor.NextYrAmtPaid;
                        break;
                    case "VUSELW":
                        result = vendor.ReceivesLienWaiver;
                        break;
                    case "VGLIPR":
                        result = vendor.GenLiabInsProofReq;
                        break;
                    case "VGLRPC":
                        result = vendor.GLInsReqreperCommtmnt;
                        break;
                    case "VGLICMP":
                        result = vendor.GLInsCompany;
                        break;
                    case "VGLIPOL":
                        result = vendor.GLInsPolicyNumber;
                        break;
                    case "VGLIRD":
                        // Each insurance date is read back as DateTime? boxed, so an unset date
                        // arrives as null like VPDATE.
                        result = vendor.GLInsReceivedDt;
                        break;
                    case "VGLOVRD":
                        result = vendor.GLInsOverride;
                        break;
                    case "VGLIEFF":
                        result = vendor.GLInsEffectiveDt;
                        break;
                    case "VGLIEXP":
                        result = vendor.GLInsExpirationDt;
                        break;
                    case "VGLILIM":
                        result = vendor.GLInsLimit;
                        break;
                    case "VAIPR":
                        result = vendor.AutoInsProofReq;
                        break;
                    case "VAIRPC":
                        result = vendor.AutInsReqrperCommtmnt;
                        break;
                    case "VAICMP":
                        result = vendor.AutoInsCompany;
                        break;
                    case "VAIPOL":
                        result = vendor.AutoInsPolicyNum;
                        break;
                    case "VAIRD":
                        result = vendor.AutoInsReceivedDt;
                        break;
                    case "VAIOVRD":
                        result = vendor.AutoInsOverride;
                        break;
                    case "VAIEFF":
                        result = vendor.AutoInsEffectDt;
                        break;
                    case "VAIEXP":
                        result = vendor.AutoInsExpirDt;
                        break;
                    case "VAILIM":
                        result = vendor.AutoInsLimit;
                        break;
                    case "VWCIPR":
                        result = vendor.WorkCompInsProofReq;
                        break;
                    case "VWCRPC":
                        result = vendor.WrkCmpReqrperCommtmnt;
                        break;
                    case "VWCICMP":
                        result = vendor.WorkCompInsCmpany;
                        break;
                    case "VWCIPOL":
                        result = vendor.WorkCompPolicyNum;
                        break;
                    case "VWCRD":
                        result = vendor.WorkCompInsReceivedDt;
                        break;
                    case "VWCOVRD":
                        result = vendor.WorkCompInsOverride;
                        break;
                    case "VWCIEFF":
                        result = vendor.WorkCompEffectDt;
                        break;
                    case "VWCIEXP":
                        result = vendor.WorkCompExpirDt;
                        break;
                    case "VWCILIM":
                        result = vendor.WorkCompInsLimit;
                        break;
                    case "VUIPR":
                        result = vendor.UmbrellaInsProofReq;
                        break;
                    case "VUIRPC":
                        result = vendor.UmbInsReqrperCommtmnt;
                        break;
                    case "VUICMP":
                        result = vendor.UmbrellaInsCompany;
                        break;
                    case "VUIPOL":
                        result = vendor.UmbInsPolicyNum;
                        break;
                    case "VUIRD":
                        result = vendor.UmbInsReceivedDt;
                        break;
                    case "VUOVRD":
                        result = vendor.UmbrellaInsOverride;
                        break;
                    case "VUIEFF":
                        result = vendor.UmbInsEffectiveDt;
                        break;
                    case "VUIEXP":
                        result = vendor.UmbInsExpirDt;
                        break;
                    case "VUILIM":
                        result = vendor.UmbrellaInsLimit;
                        break;
                    case "VM1IPR":
                        result = vendor.Custom1InsProofReq;
                        break;
                    case "VM1RPC":
                        result = vendor.Cstm1InsReqrperCommt;
                        break;
                    case "VM1ICMP":
                        result = vendor.Custom1InsCompany;
                        break;
                    case "VM1IPOL":
                        result = vendor.Custom1InsPolicyNum;
                        break;
                    case "VM1RD":
                        result = vendor.Custom1InsReceivedDt;
                        break;
                    case "VM1OVRD":
                        result = vendor.Custom1InsOverride;
                        break;
                    case "VM1IEFF":
                        result = vendor.Custom1InsEffectiveDt;
                        break;
                    case "VM1IEXP":
                        result = vendor.Custom1InsExpiratnDt;
                        break;
                    case "VM1ILIM":
                        result = vendor.Custom1InsLimit;
                        break;
                    case "VM2IPR":
                        result = vendor.Custom2InsProofReq;
                        break;
                    case "VM2IRPC":
                        result = vendor.Cstm2InsReqrperCommt;
                        break;
                    case "VM2ICMP":
                        result = vendor.Custom2InsCompany;
                        break;
                    case "VM2IPOL":
                        result = vendor.Custom2InsPolicyNum;
                        break;
                    case "VM2IRD":
                        result = vendor.Custom2InsReceivedDt;
                        break;
                    case "VM2OVRD":
                        result = vendor.Custom2InsOverride;
                        break;
                    case "VM2IEFF":
                        result = vendor.Custom2InsEffectiveDt;
                        break;
                    case "VM2IEXP":
                        result = vendor.Custom2InsExpiratnDt;
                        break;
                    case "VM2ILIM":
                        result = vendor.Custom2InsLimit;
                        break;
                    case "VHOLD":
                        // OnholdStatus is written from a byte in SetField; the boxed type returned
                        // here is whatever type the property declares.
                        result = vendor.OnholdStatus;
                        break;
                    case "VINCLD":
                        result = vendor.IncludedforPmt;
                        break;
                    case "VPAMT":
                        result = vendor.PmtAmount;
                        break;
                    case "VPRETP":
                        result = vendor.PmtRetainagetoPay;
                        break;
                    case "VPDSC":
                        result = vendor.PmtDiscount;
                        break;
                    case "VPRETH":
                        result = vendor.PmtRetainagetoHold;
                        break;
                    case "VPMDED":
                        result = vendor.PmtWorkersComp;
                        break;
                    case "VCOMPID":
                        // The key 30 field, returned as stored with no trimming or padding.
                        result = vendor.ABCompanyID;
                        break;
                    case "VOSTMP":
                        result = vendor.OperatorStamp;
                        break;
                    // VDSTMP returns the whole DateTimeStamp, time of day included, not just the
                    // date part that SetField takes from it.
                    case "VDSTMP":
                        result = vendor.DateTimeStamp;
                        break;
                    // VTSTMP returns the same full value as VDSTMP, so a caller needing only the
                    // time must take it from the DateTime. Passing this result back to SetField
                    // under VTSTMP works, since SetField uses only its hour, minute and second.
                    case "VTSTMP":
                        result = vendor.DateTimeStamp;
                        break;
                    // Unknown names leave result as null without raising an error.
                    default:
                        break;
                }
            }
            // Single exit point: whatever the matched case stored, or null when no case matched or
            // the object was not a vendor.
            return result;
        }

        #endregion
    }
}
