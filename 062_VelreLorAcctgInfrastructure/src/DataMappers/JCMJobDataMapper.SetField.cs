#pragma warning disable CS0219, CS0162

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	using VelreLor.AccountingCore.Entities;

	/// <summary>
	/// Enhanced data mapper class for JCMJob
	/// </summary>
	public partial class JCMJobDataMapper: Sage.Data.CRE.IEnhancedDataMapper
	{

	/// <summary>
	/// Enhanced data mapper method for setting fields in the JCMJob
	/// </summary>
	/// <param name="dataObject">The JCMJob to be updated</param>
	/// <param name="fieldName">The field name to be updated</param>
	/// <param name="value">The value to be updated</param>
	public void SetField(object dataObject, string fieldName, object value)
	{ 
		// The as-cast gives null both for a null dataObject and for an object of any other type,
		// so either case skips the whole switch and the call returns without writing or throwing.
		// An instance of a class derived from JCMJob passes the cast and is written through the
		// JCMJob properties.
		var entity = dataObject as JCMJob;
		// Holds the place count for whichever rounded column is being set. Each rounding case
		// assigns it just before it is read, so the starting 0 never reaches AcctgMath.Round.
		// Text, flag, short and date cases leave it at 0 and never read it. Being a local, it
		// carries nothing from one call to the next.
		int decimals = 0;
		// With no JCMJob there is nothing to write. The method returns void and raises nothing on
		// this path, so a caller cannot tell an ignored call from a successful one.
		if (entity != null)
		{
				// C# compares string case labels with ordinal, case-sensitive equality, so "jdesc"
				// or "JDESC " selects no case and the value is dropped silently. A null fieldName
				// matches no label and does not throw. C# forbids fall-through from a non-empty
				// case, so exactly one assignment runs per call. Any exception comes from a cast
				// or a lookup inside the chosen case, and because every cast is evaluated before
				// its assignment, a failing call leaves that property as it was.
				switch (fieldName)
				{

					// The job identifier is a plain text column. The (string) cast accepts a
					// string or null, and null is stored as null. DBNull or any boxed non-string,
					// such as a boxed int 42, throws InvalidCastException before the property is
					// touched.
					case "JOB":
					{
						entity.Job = (string)value;
						break;
					}
					// The description and the address columns below are stored exactly as given.
					// Nothing in this method trims, pads or checks length, so a 200-character
					// string is kept whole and a string of spaces is kept as spaces.
					case "JDESC":
					{
						entity.Description = (string)value;
						break;
					}
					case "JADDR1":
					{
						entity.Address_1 = (string)value;
						break;
					}
					case "JADDR2":
					{
						entity.Address_2 = (string)value;
						break;
					}
					case "JCITY":
					{
						entity.City = (string)value;
						break;
					}
					case "JSTATE":
					{
						entity.State = (string)value;
						break;
					}
					// The ZIP code is text, not a number, so leading zeros and a dash-separated
					// extension are kept exactly as sent.
					case "JZIP":
					{
						entity.ZIP_Code = (string)value;
						break;
					}
					// JTYPE is text while JSIZE just below is numeric, so the two neighbouring
					// columns need values of different runtime types.
					case "JTYPE":
					{
						entity.Type = (string)value;
						break;
					}
					// JSIZE is the only unsigned column in this switch. Unboxing to uint needs a
					// boxed uint exactly, so a boxed int 500 or long 500 throws
					// InvalidCastException even though 500 fits. A null value throws
					// NullReferenceException, because null cannot be unboxed to a value type.
					case "JSIZE":
					{
						entity.Size = (uint)value;
						break;
					}
					case "JUDESC":
					{
						entity.Unit_Description = (string)value;
						break;
					}
					// The security identifier is copied as text with no lookup or check against
					// anything else in the entity.
					case "JSECID":
					{
						entity.Security_ID = (string)value;
						break;
					}
					// The three phone columns are text, so parentheses, dashes, spaces and
					// extension markers pass through unchanged. No number format is imposed.
					case "JSPHN":
					{
						entity.Site_Phone = (string)value;
						break;
					}
					case "JFPHN":
					{
						entity.Fax_Phone = (string)value;
						break;
					}
					case "JPHN":
					{
						entity.Misc_Phone = (string)value;
						break;
					}
					// The project manager and the two e-mail columns below are free text. No
					// address format check is made, so a value without an @ is stored as sent.
					case "JPRJMGR":
					{
						entity.Project_Manager = (string)value;
						break;
					}
					// JTITL1 to JTITL4 map by their digit onto Misc_Title_1 to Misc_Title_4.
					// Nothing derives the property from the digit, so another title column needs
					// its own case.
					case "JTITL1":
					{
						entity.Misc_Title_1 = (string)value;
						break;
					}
					case "JTITL2":
					{
						entity.Misc_Title_2 = (string)value;
						break;
					}
					case "JTITL3":
					{
						entity.Misc_Title_3 = (string)value;
						break;
					}
					case "JTITL4":
					{
						entity.Misc_Title_4 = (string)value;
						break;
					}
					case "JPMEML":
					{
						entity.Project_Manager_Email = (string)value;
						break;
					}
					case "JSPEML":
					{
						entity.Superintendent_Email = (string)value;
						break;
					}
					// JORDER1 and JORDER2 feed the two user-defined key properties. An empty
					// string is kept as empty rather than turned into null, and null stays null.
					case "JORDER1":
					{
						entity.User_Def_Key_1 = (string)value;
						break;
					}
					case "JORDER2":
					{
						entity.User_Def_Key_2 = (string)value;
						break;
					}
					// Status is a short code. Unboxing needs a boxed Int16, so a boxed int 1
					// throws InvalidCastException, which is the usual type of an integer literal
					// or of many data readers' integer columns. No range is checked, and any
					// short, including negative ones, is stored.
					case "JSTATUS":
					{
						entity.Status = (short)value;
						break;
					}
					// This flag needs a boxed bool. A boxed int 1, a boxed byte 1 and the strings
					// "Y" or "true" all throw InvalidCastException, and null throws
					// NullReferenceException.
					case "JCOMETH":
					{
						entity.Use_PJ_Change_Management = (bool)value;
						break;
					}
					// Extras is a short code like Status above, with the same exact-type unboxing
					// rule. It is separate from the extras amount columns later in this switch and
					// does not affect how they are stored.
					case "JEXTRAS":
					{
						entity.Extras = (short)value;
						break;
					}
					// Date columns are the only ones that test for DBNull, which becomes
					// default(DateTime?), an empty date. A null value also ends up empty, because
					// casting null to a nullable type yields no value. A boxed DateTime becomes a
					// filled date, and a string holding a formatted date throws
					// InvalidCastException, since no parsing happens here.
					case "JESTSD":
					{
						entity.Estimated_Start_Date = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					// Estimated, revised and actual dates are each set on their own. No ordering
					// between start and completion is checked, so a completion earlier than its
					// start is stored as given, and setting a revised date leaves the estimated
					// one unchanged.
					case "JESTCD":
					{
						entity.Estimated_Comp_Date = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					case "JREVSD":
					{
						entity.Revised_Start_Date = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					case "JREVCD":
					{
						entity.Revised_Comp_Date = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					case "JACTSD":
					{
						entity.Actual_Start_Date = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					case "JACTCD":
					{
						entity.Actual_Complete_Date = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					// The last-cost-update date follows the same nullable pattern. Writing any of
					// the cost columns below does not touch it, so it moves only when JLCUPD
					// itself is sent.
					case "JLCUPD":
					{
						entity.Last_Cost_Update = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					// JCLST1 to JCLST12 map by number onto Checklist_1 to Checklist_12. Each needs
					// a boxed bool, so a value read as a byte or int must be turned into bool
					// before it reaches this method. Because the codes differ only in their
					// trailing digits, "JCLST1" and "JCLST10" are distinct labels and cannot match
					// each other.
					case "JCLST1":
					{
						entity.Checklist_1 = (bool)value;
						break;
					}
					case "JCLST2":
					{
						entity.Checklist_2 = (bool)value;
						break;
					}
					case "JCLST3":
					{
						entity.Checklist_3 = (bool)value;
						break;
					}
					case "JCLST4":
					{
						entity.Checklist_4 = (bool)value;
						break;
					}
					case "JCLST5":
					{
						entity.Checklist_5 = (bool)value;
						break;
					}
					case "JCLST6":
					{
						entity.Checklist_6 = (bool)value;
						break;
					}
					case "JCLST7":
					{
						entity.Checklist_7 = (bool)value;
						break;
					}
					case "JCLST8":
					{
						entity.Checklist_8 = (bool)value;
						break;
					}
					case "JCLST9":
					{
						entity.Checklist_9 = (bool)value;
						break;
					}
					case "JCLST10":
					{
						entity.Checklist_10 = (bool)value;
						break;
					}
					case "JCLST11":
					{
						entity.Checklist_11 = (bool)value;
						break;
					}
					case "JCLST12":
					{
						entity.Checklist_12 = (bool)value;
						break;
					}
					// The receivable customer code and the job tax group are stored as text keys.
					// Nothing here checks that the customer or the tax group exists, and an empty
					// string is stored as empty.
					case "JARCUST":
					{
						entity.AR_Customer = (string)value;
						break;
					}
					case "JARTGRP":
					{
						entity.Job_Tax_Group = (string)value;
						break;
					}
					// Billing method and billing level are separate short codes stored without
					// range checks. For example, a boxed short -1 is stored as -1, and setting one
					// leaves the other as it was.
					case "JBMETH":
					{
						entity.Billing_Method = (short)value;
						break;
					}
					case "JBLEVEL":
					{
						entity.Billing_Level = (short)value;
						break;
					}
					// The revenue account is text. It is independent of JREVACC further down,
					// which writes Full_Revenue_Account, so each account property changes only
					// under its own code.
					case "JREVACT":
					{
						entity.Revenue_Account = (string)value;
						break;
					}
					// This is the first column rounded through its field definition. On each call
					// fieldName, which is "JRTNPCT" here, indexes ReverseFieldMappings, and the
					// entry is passed to _getFieldDefDelegate. NumericDecimalPlaces of the result
					// becomes decimals. Every rounding case repeats this lookup with its own code,
					// so each one relies on ReverseFieldMappings having an entry for that code and
					// on the delegate returning a definition for it.
					case "JRTNPCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						// The value must be a boxed double. A boxed decimal 5.25m, float 5.25f or
						// int 5 throws InvalidCastException, null throws NullReferenceException,
						// and DBNull throws too, since only date columns test for it. The cast
						// happens before the assignment, so on failure Retainage_Percent keeps its
						// old value, even though the place-count lookup above has already run.
						entity.Retainage_Percent = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// This flag needs a boxed bool like the others. Setting it does not clear the
					// finance charge type, percentage or flat rate below, which are stored
					// regardless of the flag.
					case "JEXFC":
					{
						entity.Exempt_from_Finance_Charge = (bool)value;
						break;
					}
					// The finance charge type is a short code. The percentage and flat rate that
					// follow are both written whatever type is stored, because no case reads
					// another property.
					case "JFCTYPE":
					{
						entity.Finance_Charge_Type = (short)value;
						break;
					}
					// The percentage and the flat rate each fetch their own place count, so they
					// can be stored at different precision. For example, if the definition for
					// JFCPCNT reports 3 places and the one for JFCFLAT reports 2, a boxed 1.23456
					// goes to AcctgMath.Round with 3 in the first case and with 2 in the second.
					case "JFCPCNT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Finance_Charge_Percentage = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JFCFLAT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Finance_Charge_Flat_Rate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The scope of work is free text and may be long. It is stored whole, and line
					// breaks inside it pass through unchanged.
					case "JSCOPE":
					{
						entity.Scope_of_Work = (string)value;
						break;
					}
					// The column code and the property name share little, so this case is the only
					// link between JCERT and Daily_Entry_Control. It is a short and follows the
					// exact Int16 unboxing rule.
					case "JCERT":
					{
						entity.Daily_Entry_Control = (short)value;
						break;
					}
					// The workers' comp group is a text key stored without lookup.
					case "JWCGRP":
					{
						entity.Workers_Comp_Group = (string)value;
						break;
					}
					// JPRBANK writes Bank_Account, while JAPBANK further down writes
					// Bank_Account_154. They are different properties, so a bank code lands in the
					// intended one only when it is sent under the matching column code.
					case "JPRBANK":
					{
						entity.Bank_Account = (string)value;
						break;
					}
					// The burden percent is rounded with its own definition's place count. A
					// negative boxed double such as -2.5 passes the cast and goes to
					// AcctgMath.Round, because nothing in this case rejects negative numbers.
					case "JBURPCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Burden_Percent = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The work state and work locality are text codes stored as sent, with no
					// check against the job's own State or City set above.
					case "JWRKST":
					{
						entity.Work_State = (string)value;
						break;
					}
					case "JWRKCTY":
					{
						entity.Work_Local = (string)value;
						break;
					}
					case "JERCODE":
					{
						entity.Default_Revenue_Code = (string)value;
						break;
					}
					// The certified project is a text value, separate from the vendor-type
					// certified-report flags further down.
					case "JCRTPRJ":
					{
						entity.Certified_Project = (string)value;
						break;
					}
					// The on-hold flag is stored on its own. Nothing in this method reads it, so
					// posting values for other columns still works while it is true.
					case "JHOLD":
					{
						entity.On_Hold = (bool)value;
						break;
					}
					// The authorization is copied as text, like the surrounding string columns.
					case "JAUTH":
					{
						entity.Authorization = (string)value;
						break;
					}
					case "JAPBANK":
					{
						entity.Bank_Account_154 = (string)value;
						break;
					}
					// Six tax group codes follow, one for each cost category: labor, material,
					// subcontract, equipment, overhead and other. Each is a separate text
					// property, so setting one leaves the other five untouched, and none is
					// checked against Job_Tax_Group above.
					case "JLTXGRP":
					{
						entity.Labor_Tax_Group = (string)value;
						break;
					}
					case "JMTXGRP":
					{
						entity.Material_Tax_Group = (string)value;
						break;
					}
					case "JSTXGRP":
					{
						entity.Subcontract_Tax_Group = (string)value;
						break;
					}
					case "JETXGRP":
					{
						entity.Equipment_Tax_Group = (string)value;
						break;
					}
					case "JBTXGRP":
					{
						entity.Overhead_Tax_Group = (string)value;
						break;
					}
					case "JOTXGRP":
					{
						entity.Other_Tax_Group = (string)value;
						break;
					}
					// JCAGRP is a short, but JPREFIX and the account codes after it are strings.
					// The group number and the account text therefore need different runtime types
					// even though they sit side by side.
					case "JCAGRP":
					{
						entity.Cost_Account_Group = (short)value;
						break;
					}
					case "JPREFIX":
					{
						entity.Cost_Account_Prefix = (string)value;
						break;
					}
					// The cost, cost-of-sales and full revenue account columns are three
					// independent text properties. Nothing combines Cost_Account_Prefix with them
					// here.
					case "JCSTACC":
					{
						entity.Cost_Account = (string)value;
						break;
					}
					case "JCOSACC":
					{
						entity.Cost_of_Sales_Account = (string)value;
						break;
					}
					case "JREVACC":
					{
						entity.Full_Revenue_Account = (string)value;
						break;
					}
					// The revenue recognition method is a short code, subject to the same
					// exact-type unboxing as Status.
					case "JRVRMTH":
					{
						entity.Revenue_Recog_Method = (short)value;
						break;
					}
					// The lien-waiver and compliance settings come in four blocks, one for each
					// vendor type from 1 to 4. Each block has the same six columns: two bool
					// switches, two rounded minimum amounts and two bool requirements. Within a
					// block the codes differ from the matching codes of the other blocks by one
					// letter, S here for type 1, so that letter decides which Vendor_Type_n
					// properties are written.
					case "JCPSLW":
					{
						entity.Produce_Vendor_Type_1_Lien_Waiver = (bool)value;
						break;
					}
					// This switch decides whether a commitment amount is used, but it is only
					// stored. It does not gate the two minimum-amount columns below, which are
					// written whatever the switch holds.
					case "JCUSCLA":
					{
						entity.Use_Vendor_Type_1_Commitment_LW_Amount = (bool)value;
						break;
					}
					// Both minimum amounts in this block round with the place count from their own
					// code's definition, JCMLSCA here and JCMLWSA next. A boxed double 0.0 is a
					// valid value and passes through to AcctgMath.Round like any other.
					case "JCMLSCA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_1_Commitment_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCMLWSA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_1_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The two requirement flags for vendor type 1 need boxed bools. A value sent
					// under a type 2 code lands only in the type 2 properties.
					case "JCRSCR":
					{
						entity.Req_Vendor_Type_1_Certified_Rpts = (bool)value;
						break;
					}
					case "JCRSMA":
					{
						entity.Req_Vendor_Type_1_Master_Approval = (bool)value;
						break;
					}
					// This is the vendor type 2 block, marked by the letter P in place of S. A
					// boxed double sent to one of its flag columns throws InvalidCastException,
					// and a boxed bool sent to one of its minimum-amount columns throws as well.
					case "JCPPLW":
					{
						entity.Produce_Vendor_Type_2_Lien_Waiver = (bool)value;
						break;
					}
					case "JCUPCLA":
					{
						entity.Use_Vendor_Type_2_Commitment_LW_Amount = (bool)value;
						break;
					}
					// The type 2 minimums are rounded separately from their type 1 counterparts,
					// because the place count is fetched under JCMLPCA or JCMLWPA, not under the
					// type 1 codes.
					case "JCMLPCA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_2_Commitment_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCMLWPA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_2_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCRPCR":
					{
						entity.Req_Vendor_Type_2_Certified_Rpts = (bool)value;
						break;
					}
					case "JCRPMA":
					{
						entity.Req_Vendor_Type_2_Master_Approval = (bool)value;
						break;
					}
					// This is the vendor type 3 block, marked by the letter O. The flags are
					// stored independently of the other blocks, so turning on the lien waiver for
					// type 3 leaves types 1, 2 and 4 unchanged.
					case "JCPOLW":
					{
						entity.Produce_Vendor_Type_3_Lien_Waiver = (bool)value;
						break;
					}
					case "JCUOCLA":
					{
						entity.Use_Vendor_Type_3_Commitment_LW_Amount = (bool)value;
						break;
					}
					// The type 3 commitment minimum and lien-waiver minimum each look up their own
					// code. For example, a boxed 2500.0 with a reported 2 places reaches
					// AcctgMath.Round as (2500.0, 2).
					case "JCMLOCA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_3_Commitment_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCMLWOA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_3_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCROCR":
					{
						entity.Req_Vendor_Type_3_Certified_Rpts = (bool)value;
						break;
					}
					case "JCROMA":
					{
						entity.Req_Vendor_Type_3_Master_Approval = (bool)value;
						break;
					}
					// This is the vendor type 4 block, marked by the letter E, and it is the last
					// of the four. It has the same six shapes as the type 1 block.
					case "JCPELW":
					{
						entity.Produce_Vendor_Type_4_Lien_Waiver = (bool)value;
						break;
					}
					case "JCUECLA":
					{
						entity.Use_Vendor_Type_4_Commitment_LW_Amount = (bool)value;
						break;
					}
					case "JCMLECA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_4_Commitment_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCMLWEA":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Min_Vendor_Type_4_LW_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// These last two requirement flags close the vendor-type settings. Each needs
					// a boxed bool; null throws NullReferenceException.
					case "JCRECR":
					{
						entity.Req_Vendor_Type_4_Certified_Rpts = (bool)value;
						break;
					}
					case "JCREMA":
					{
						entity.Req_Vendor_Type_4_Master_Approval = (bool)value;
						break;
					}
					// JCLDOM is the only byte column in this switch, so it needs a boxed byte. A
					// boxed int 31 throws InvalidCastException even though 31 fits in a byte. No
					// day-of-month range is checked, so 0 or 255 is stored as sent.
					case "JCLDOM":
					{
						entity.Last_Day_of_Month = (byte)value;
						break;
					}
					// The two lien-waiver thru-date settings are shorts, not dates, so they do not
					// get the DBNull handling of the date columns. DBNull here throws
					// InvalidCastException.
					case "JCLWCTD":
					{
						entity.LW_Conditional_Thru_Date = (short)value;
						break;
					}
					case "JCLWUTD":
					{
						entity.LW_Uncond_Thru_Date = (short)value;
						break;
					}
					// The jurisdiction is a text code stored without lookup.
					case "JCJUR":
					{
						entity.Jurisdiction = (string)value;
						break;
					}
					// This is a short, not a DayOfWeek. A boxed DayOfWeek can only be unboxed to
					// its own type or to int, its underlying type, so unboxing it to short throws
					// InvalidCastException.
					case "JCDWEND":
					{
						entity.Cert_Rpt_Week_Ending_Day = (short)value;
						break;
					}
					// The master compliance tolerance is rounded like the money columns, using the
					// place count reported for JCMCTOL.
					case "JCMCTOL":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Master_Cmplnc_Tolerance = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// JCUST holds the customer code, and the following columns hold the customer's
					// name, addresses, contacts and phone numbers, all copied as text. Setting
					// JCUST does not refresh the name or address columns; each changes only when
					// its own code arrives.
					case "JCUST":
					{
						entity.Customer = (string)value;
						break;
					}
					case "JCNAME":
					{
						entity.Customer_Name = (string)value;
						break;
					}
					case "JCADDR1":
					{
						entity.Customer_Address_1 = (string)value;
						break;
					}
					case "JCADDR2":
					{
						entity.Customer_Address_2 = (string)value;
						break;
					}
					case "JCCITY":
					{
						entity.Customer_City = (string)value;
						break;
					}
					case "JCSTATE":
					{
						entity.Customer_State = (string)value;
						break;
					}
					case "JCZIP":
					{
						entity.Customer_ZIP_Code = (string)value;
						break;
					}
					// Contact and phone columns come in numbered pairs. Contact 1 and phone 1 are
					// here, and contact 2 and phone 2 appear after the bill-to address, so the
					// pairing comes from the codes and not from their order in the switch.
					case "JCCONT1":
					{
						entity.Customer_Contact_1 = (string)value;
						break;
					}
					case "JCPHN1":
					{
						entity.Customer_Phone_1 = (string)value;
						break;
					}
					case "JCFAX":
					{
						entity.Customer_FAX = (string)value;
						break;
					}
					// The bill-to address columns are separate from the customer address above.
					// Setting one set leaves the other as it was, and nothing copies one into the
					// other when a bill-to value is missing.
					case "JBADDR1":
					{
						entity.Bill_to_Address_1 = (string)value;
						break;
					}
					case "JBADDR2":
					{
						entity.Bill_to_Address_2 = (string)value;
						break;
					}
					case "JBCITY":
					{
						entity.Bill_to_city = (string)value;
						break;
					}
					case "JBSTATE":
					{
						entity.Bill_to_state = (string)value;
						break;
					}
					case "JBZIP":
					{
						entity.Bill_to_ZIP_Code = (string)value;
						break;
					}
					case "JCCONT2":
					{
						entity.Customer_Contact_2 = (string)value;
						break;
					}
					case "JCPHN2":
					{
						entity.Customer_Phone_2 = (string)value;
						break;
					}
					// The owner contract identifier is text. It is distinct from JCNT further
					// down, which writes Contract.
					case "JOWNCNT":
					{
						entity.Owner_Contract_ID = (string)value;
						break;
					}
					// The contract date accepts DBNull, null or a boxed DateTime, as the other
					// nullable date columns do.
					case "JCDATE":
					{
						entity.Contract_Date = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					// JRETPCT writes Contract_Retainage_Percent, a property distinct from
					// Retainage_Percent written by JRTNPCT. The two codes differ only in the order
					// of two letters, so swapping them silently writes the other percentage.
					case "JRETPCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Contract_Retainage_Percent = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The contract type, contract and item columns are three plain text properties
					// stored independently.
					case "JCTYPE":
					{
						entity.Contract_Type = (string)value;
						break;
					}
					case "JCNT":
					{
						entity.Contract = (string)value;
						break;
					}
					case "JCNI":
					{
						entity.Item = (string)value;
						break;
					}
					// The original amount, the three change stages (JPCNTC, JPCNTC2, JPCNTC3), the
					// approved changes and the revised amount are each stored on their own. This
					// method does not add the changes to the original to form the revised amount,
					// so JRVCNT keeps whatever value is sent under it.
					case "JOCNT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Original_Contract_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPCNTC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Potential_CO_Contract_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPCNTC2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.CO_Request_Contract_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPCNTC3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Verbal_Okay_Contract_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Approved contract changes come as period buckets: JTD, YTD, QTD, MTD, LM and
					// NM. Each bucket is a separate property, and none is derived from another
					// here, so a YTD figure larger than the JTD figure is stored as sent.
					case "JACNTC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Aprvd_Contract_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JRVCNT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						// The revised contract amount sits between the JTD and YTD approved-change
						// buckets in this switch, but it takes part in no sum. Only its own
						// rounding lookup under JRVCNT applies.
						entity.Revised_Contract_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDACN":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Aprvd_Contract_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDACN":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Aprvd_Contract_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDACN":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Aprvd_Contract_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMACN":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Aprvd_Contract_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMACN":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Aprvd_Contract_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Work billed uses the same six period buckets as the approved changes. Each
					// bucket rounds with its own definition. For example, if JYTDWB reports 2
					// places and the value is a boxed 1500.456, AcctgMath.Round receives
					// (1500.456, 2).
					case "JJTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The retainage-held buckets are independent of the retainage percentages
					// above. Nothing multiplies work billed by a percent here, so each bucket
					// keeps exactly what is sent under its code.
					case "JJTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The payment buckets follow the same JTD, YTD, QTD, MTD, LM and NM pattern. A
					// boxed double.NaN passes the double cast and goes to AcctgMath.Round, because
					// nothing in these cases filters non-finite values.
					case "JJTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The adjustment buckets close the billing series, and the codes all end in
					// ADJ. A boxed negative double, such as -125.75 for a credit, is passed
					// through like a positive one.
					case "JJTDADJ":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDADJ":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDADJ":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDADJ":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMADJ":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMADJ":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The receivable balance is stored as sent. It is not computed from the
					// billed, retainage, payment or adjustment buckets above, so keeping it
					// consistent is up to the caller.
					case "JBLBAL":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Receivable_Balance = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Although it sits among amounts, the last draw column is a string, so a boxed
					// number sent here throws InvalidCastException.
					case "JLSTDRR":
					{
						entity.Last_Draw = (string)value;
						break;
					}
					// This flag is only stored. It does not freeze or guard Original_Estimate, so
					// JOEST below is written whether or not the flag is true.
					case "JOESTFN":
					{
						entity.Orig_Estimate_Finalized = (bool)value;
						break;
					}
					// The original, pending, approved and total estimates are independent
					// properties. Total_Estimate under JTEST is not the sum of the others here.
					case "JOEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Original_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPESTC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Pending_Estimate_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAESTC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Aprvd_Estimate_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The approved-estimate-change period buckets repeat the YTD, QTD, MTD, LM and
					// NM layout. The JTD bucket is JAESTC above, whose code follows a different
					// pattern from the JYTDAES-style codes.
					case "JYTDAES":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Aprvd_Estimate_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDAES":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Aprvd_Estimate_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDAES":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Aprvd_Estimate_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMAES":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Aprvd_Estimate_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMAES":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Aprvd_Estimate_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The original, pending, approved and revised commitments and the invoiced
					// amount are each stored on their own. The revised commitment is not the
					// original plus changes in this method.
					case "JOCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Original_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPCOMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Pending_Commitment_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JACOMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Approved_Commitment_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JRVCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Revised_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMI":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Commitment_Invoiced = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Cost buckets add two periods beyond the billing series. JPTDC writes
					// WTD_Cost and JLPC writes LW_Cost, so codes containing PTD write WTD
					// properties and codes with LP write LW properties.
					case "JJTDC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.WTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LW_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Tax on cost has a bucket for each of the eight cost periods, JTD through LW.
					// Each is rounded on its own and is not worked out from the cost bucket of the
					// same period.
					case "JJTDCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_JTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_YTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_QTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_MTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_LM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_NM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_WTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_LW_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Dollars paid follows the eight-period layout of cost. The code family is DP,
					// so JPTDDP writes WTD_Dollars_Paid and JLPDP writes LW_Dollars_Paid.
					case "JJTDDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.YTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.QTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.WTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LW_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Property names in this tax family are not uniform. JPTDDPT writes
					// Tax_on_WTD_Dollars_Pd while its neighbours spell out Dollars_Paid, so
					// searching by column code is more reliable than searching by a name pattern.
					case "JJTDDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_JTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_YTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_QTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_MTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_LM_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_NM_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_WTD_Dollars_Pd = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_LW_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The total tax amount is stored as sent. It is not the sum of the tax-on-cost
					// or tax-on-dollars-paid buckets in this method.
					case "JTXAMT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Tax_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Estimates by category cover labor, labor units, material, subcontract,
					// equipment, equipment units, overhead and other. The unit columns JLUEST and
					// JEUEST go through the same double cast and rounding as the money columns,
					// with their own place counts, so units and money can end up at different
					// precision.
					case "JTLEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Labor_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLUEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Labor_Units_Est = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTMEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Material_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTSEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Subcontract_Est = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTEEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Equipment_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JEUEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Equipment_Units_Est = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// In these codes the letter B selects the Overhead property and O selects the
					// Other property. JTBEST writes Total_Overhead_Estimate and JTOEST writes
					// Total_Other_Estimate.
					case "JTBEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Overhead_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTOEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Other_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Commitments by category carry no unit columns, only money for labor,
					// material, subcontract, equipment, overhead and other. Any units code in this
					// family would match no case and be dropped.
					case "JTLCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Labor_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTMCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Material_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTSCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Sub_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTECOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Equipment_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTBCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Overhead_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTOCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Total_Other_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The invoiced commitment by category writes properties with a double
					// underscore, such as Commitment_Invoiced__Labor. Those are the exact names on
					// the entity side, and the overall Commitment_Invoiced under JCOMI is a
					// separate property that is not summed from these.
					case "JCOMIL":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Commitment_Invoiced__Labor = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMIM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Commitment_Invoiced__Material = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMIS":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Commitment_Invoiced__Sub = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMIE":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Commitment_Invoiced__Equipment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMIB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Commitment_Invoiced__Overhead = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMIO":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Commitment_Invoiced__Other = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// JTD cost by category includes labor units and equipment units alongside the
					// money columns. As in the estimates, B writes Overhead and O writes Other.
					case "JJTDLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Subcontract_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// MTD cost by category uses the same eight category columns as JTD. An MTD
					// value is not added into the JTD bucket here, so each period moves only under
					// its own code.
					case "JMTDLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Subcontract_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.MTD_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The LM category set mirrors MTD. Rounding for each column uses the LM code's
					// own definition, for example JLMLU for LM_Labor_Units.
					case "JLMLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Subcontract_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.LM_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The NM category set mirrors LM, with codes starting JNM. It is the last of
					// the full eight-column category sets.
					case "JNMLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Subcontract_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.NM_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The WTD category set is shorter. Only labor and equipment cost and units
					// have cases, so a code such as JPTDMC matches nothing and its value is
					// silently ignored.
					case "JPTDLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.WTD_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.WTD_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.WTD_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.WTD_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// JTD dollars paid by category has no unit columns. The category letters L, M,
					// S, E, B and O choose labor, material, sub, equipment, overhead and other.
					case "JJTDLDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Labor_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDMDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Material_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDSDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Sub_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDEDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Equipment_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDBDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Overhead_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDODP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.JTD_Other_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The last-report date is nullable like the other date columns. Sending DBNull
					// clears it to an empty date rather than leaving the old value.
					case "JLRDATE":
					{
						entity.Date_of_Last_Report = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					// The percent complete is stored as sent and rounded. It is not calculated
					// from cost and estimate here, so a value above 100 or below 0 passes through.
					case "JPCTCP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Percent_Complete = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Three numbered miscellaneous job amounts are each rounded with their own
					// column's place count.
					case "JJFAM1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Job_Amt_1 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJFAM2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Job_Amt_2 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJFAM3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Job_Amt_3 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// JPFAM1 to JPFAM6 map to properties with unrelated names: Stored_Material,
					// Cost_At_Comp, Cost_To_Comp, Lab_Hrs_To_Comp, Msc_CC_Amt_5 and Msc_CC_Amt_6.
					// Only the digit in the code decides the target, and the hours column is
					// rounded like the money ones.
					case "JPFAM1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Stored_Material = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPFAM2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Cost_At_Comp = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPFAM3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Cost_To_Comp = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPFAM4":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Lab_Hrs_To_Comp = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPFAM5":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_CC_Amt_5 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPFAM6":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_CC_Amt_6 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// JCFAM1 to JCFAM4 write Msc_Cat_Amt_1 to Msc_Cat_Amt_4 in order, each rounded
					// independently.
					case "JCFAM1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Cat_Amt_1 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCFAM2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Cat_Amt_2 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCFAM3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Cat_Amt_3 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCFAM4":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Cat_Amt_4 = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Writing any of the six custom totals does not update
					// Last_Custom_Total_Update. That date changes only when JFRMDTE is sent.
					case "JFRMT1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Custom_Total_1_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JFRMT2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Custom_Total_2_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JFRMT3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Custom_Total_3_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JFRMT4":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Custom_Total_4_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JFRMT5":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Custom_Total_5_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JFRMT6":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Custom_Total_6_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// This is the custom-total update date, nullable like the other date columns.
					case "JFRMDTE":
					{
						entity.Last_Custom_Total_Update = value is System.DBNull ? default(System.Nullable<System.DateTime>) : (System.Nullable<System.DateTime>)value;
						break;
					}
					// From here the contract, billing, estimate, commitment and cost groups repeat
					// for extras. The codes carry an X, and the properties start with Extras_ or
					// Extra_. Extras cases never write a base property, so base and extras figures
					// stay apart, and each extras total holds only what was sent under its own
					// code.
					case "JXOCNT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Orig_Contract_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The three extras change stages use JXPCNTC, JXPCNT2 and JXPCNT3. The first
					// code keeps a trailing C that the other two drop, so the codes cannot be
					// built from one pattern.
					case "JXPCNTC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Potential_CO_Contract_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXPCNT2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_CO_Request_Contract_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXPCNT3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Verbal_Okay_Contract_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras approved contract changes shorten the property names to Cntrc, for
					// example Extras_YTD_Aprvd_Cntrc_Chgs. The buckets follow the JTD, YTD, QTD,
					// MTD, LM and NM order.
					case "JXACNTC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Aprvd_Cntrc_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXRVCNT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Revised_Contract_Amt = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXYTDAC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Aprvd_Cntrc_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXQTDAC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Aprvd_Cntrc_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXMTDAC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Aprvd_Cntrc_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXLMAC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Aprvd_Cntrc_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXNMAC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Aprvd_Cntrc_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras work billed buckets round independently of the base work billed
					// buckets. A definition reporting 0 places for one of them sends 0 as decimals
					// to AcctgMath.Round.
					case "JXJTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXYTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXQTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXMTDWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXLMWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXNMWB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Work_Billed = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras retainage held follows the six-bucket pattern, with codes such as
					// JXJTDRH.
					case "JXJTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXYTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXQTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXMTDRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXLMRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXNMRH":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Retainage_Held = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras payments also follow the six-bucket pattern. A payment sent under a
					// base code such as JJTDPY does not reach these properties.
					case "JXJTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXYTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXQTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXMTDPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXLMPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXNMPY":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Payments = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The extras adjustment codes end in AD, not ADJ as in the base series, so
					// "JXJTDADJ" matches nothing and is ignored.
					case "JXJTDAD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXYTDAD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXQTDAD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXMTDAD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXLMAD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JXNMAD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Adjustment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The extras billing balance is stored as sent and is not summed from the
					// extras billing buckets above.
					case "JXBLBAL":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Billing_Balance = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras estimate codes put the X in other positions, such as JOXEST, JPXEST,
					// JAXEST and JTXEST, rather than after a leading JX.
					case "JOXEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Original_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPXEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Pndng_Estimate_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Aprvd_Est_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Total_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The extras approved-estimate-change period buckets use JAX-prefixed codes.
					// Each writes an Extras_ property with the shortened Est_Chgs name.
					case "JAXYTDE":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Aprvd_Est_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXQTDE":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Aprvd_Est_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXMTDE":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Aprvd_Est_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXLME":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Aprvd_Est_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXNME":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Aprvd_Est_Chgs = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras commitment properties use the singular prefix Extra_, for example
					// Extra_Original_Commitment, unlike the Extras_ estimate properties just
					// above.
					case "JOXCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Original_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPXCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Pending_Commitment_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Approved_Commitment_Changes = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JRVXCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Revised_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMXI":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Commitment_Invoiced = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras cost has the eight periods of base cost. JMTDXC writes
					// Extras_MTD_Cst, and that spelling must match the entity exactly.
					case "JJTDXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Cst = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_WTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPXC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LW_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Tax on extras cost mirrors the eight periods. JMTDXCT writes
					// Tax_on_Extras_MTD_Cst, again with the short spelling.
					case "JJTDXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_JTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_YTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_QTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_MTD_Cst = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_LM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_NM_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JPTDXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_WTD_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPXCT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_LW_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras dollars paid by period. JPTDXDP writes the WTD property and JLPXDP
					// the LW one, keeping the PTD-to-WTD and LP-to-LW pattern.
					case "JJTDXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_YTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_QTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JLMXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JPTDXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_WTD_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPXDP":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LW_Dollars_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The codes for tax on extras dollars paid are irregular. The JTD, YTD, QTD
					// and MTD codes end in XDT, while the LM and NM codes end in XDPT, so each
					// code must be matched exactly as written.
					case "JJTDXDT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_JTD_Dollrs_Pd = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JYTDXDT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_YTD_Dollrs_Pd = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JQTDXDT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_QTD_Dollrs_Pd = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXDT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_MTD_Dollrs_Pd = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMXDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_LM_Dollrs_Pd = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMXDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_NM_Dollrs_Pd = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The WTD and LW tax columns here write Tax_on_Extras_WTD_DP and
					// Tax_on_Extras_LW_DP, shorter names than their neighbours.
					case "JPTDXDT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_WTD_DP = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLPXDPT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax_on_Extras_LW_DP = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// The extras total tax amount is stored as sent, not summed from the extras
					// tax buckets.
					case "JTXXAMT":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Total_Tax_Amount = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras estimates by category. The unit columns use JAXLUES and JAXEUES,
					// which break the JTX pattern of the money columns, and the property prefix
					// switches from Extras_ to Extra_ partway through the set.
					case "JTXLEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Total_Labor_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXLUES":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Total_Labor_Unts_Est = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXMEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Total_Material_Est = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXSEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Sub_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXEEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Equipment_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JAXEUES":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Equipment_Units_Est = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXBEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Overhead_Est = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXOEST":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Other_Estimate = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras commitments by category have no unit columns, and material writes
					// Extra_Total_Mat_Commitment with the short name.
					case "JTXLCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Labor_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXMCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Mat_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXSCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Sub_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXECOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Equipment_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXBCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Overhead_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JTXOCOM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Total_Other_Commitment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras invoiced commitment by category, with double-underscore property
					// names such as Extra_Commitment_Inv__Labor.
					case "JCOMXIL":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Commitment_Inv__Labor = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMXIM":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Commitment_Inv__Material = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMXIS":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Commitment_Inv__Sub = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMXIE":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Commitment_Inv__Equipment = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMXIB":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Commitment_Inv__Overhead = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JCOMXIO":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extra_Commitment_Inv__Other = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras JTD by category includes labor units and equipment units. The
					// subcontract property uses the short form Sub, as in Extras_JTD_Sub_Cost.
					case "JJTDXLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDXLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JJTDXMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDXSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Sub_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDXEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDXEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDXBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JJTDXOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// Extras MTD by category mirrors the extras JTD columns and rounds each under
					// its own code.
					case "JMTDXLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JMTDXMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JMTDXSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Sub_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JMTDXBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JMTDXOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_MTD_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					// Extras LM by category. A value sent under a base LM code such as JLMLC
					// writes the base property, not this one.
					case "JLMXLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMXLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JLMXMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JLMXSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Sub_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JLMXEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JLMXEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JLMXBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JLMXOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_LM_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// Extras NM by category, with the same eight columns as LM.
					case "JNMXLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
						break;
					}
					case "JNMXLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JNMXMC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Material_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JNMXSC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Sub_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JNMXEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JNMXEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JNMXBC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Overhead_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JNMXOC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_NM_Other_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// Extras WTD by category has only labor and equipment cost and units, like the
					// base WTD set. Any other category code with PTDX matches nothing.
					case "JPTDXLC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_WTD_Labor_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JPTDXLU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_WTD_Labor_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JPTDXEC":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_WTD_Equipment_Cost = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JPTDXEU":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_WTD_Equipment_Units = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// Extras JTD dollars paid by category. The property names shorten Dollars to
					// Dllrs, for example Extras_JTD_Labor_Dllrs_Paid.
					case "JJTDXLD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Labor_Dllrs_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JJTDXMD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Mat_Dllrs_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JJTDXSD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Sub_Dllrs_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JJTDXED":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Equipment_Dllrs_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JJTDXBD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Ovrhd_Dllrs_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JJTDXOD":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_JTD_Other_Dllrs_Paid = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// Three numbered miscellaneous extras amounts, each rounded on its own.
					case "JXEFA1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Extra_Amt_1 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXEFA2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Extra_Amt_2 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXEFA3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Msc_Extra_Amt_3 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// JXPFA1 to JXPFA6 map by digit to the extras forms of the JPFAM properties,
					// such as Extras_Stored_Material and Extras_Lab_Hrs_To_Comp.
					case "JXPFA1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Stored_Material = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXPFA2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Cost_At_Comp = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXPFA3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Cost_To_Comp = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXPFA4":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Lab_Hrs_To_Comp = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXPFA5":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Msc_CC_Amt_5 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXPFA6":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Msc_CC_Amt_6 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// JXCFA1 to JXCFA4 write Extras_Msc_Cat_Amt_1 to Extras_Msc_Cat_Amt_4 in
					// order.
					case "JXCFA1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Msc_Cat_Amt_1 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXCFA2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Msc_Cat_Amt_2 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXCFA3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Msc_Cat_Amt_3 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JXCFA4":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Msc_Cat_Amt_4 = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// Extras custom totals have no date column of their own in this switch.
					// JFRMDTE stays the only custom-total date and is not touched by these cases.
					case "JFRMTX1":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Custom_Total_1_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JFRMTX2":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Custom_Total_2_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JFRMTX3":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Custom_Total_3_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JFRMTX4":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Custom_Total_4_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JFRMTX5":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Custom_Total_5_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					case "JFRMTX6":
					{
						decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Extras_Custom_Total_6_Total = AccountingCore.AcctgMath.Round((double)value, decimals);
					break;
					}
					// The operator stamp is text stored as sent. Nothing here fills it from the
					// current user when it is missing.
					case "JOSTAMP":
					{
						entity.Operator_Stamp = (string)value;
						break;
					}
					// The stamp's date and time arrive as two columns but live in one DateTime
					// property. This case takes year, month and day from the incoming value and
					// keeps hour, minute and second from the current DateTimeStamp. For example, a
					// stored time of 14:30:05 and an incoming value whose time is 09:00:00 give
					// the incoming day at 14:30:05; the incoming time is discarded.
					case "JDSTAMP":
					{
						// This needs a boxed DateTime, because unlike the nullable date columns
						// this case does not test for DBNull. DBNull throws InvalidCastException
						// and null throws NullReferenceException, and either way DateTimeStamp is
						// left as it was.
						System.DateTime tempDate = (System.DateTime)value;
						// The six-argument DateTime constructor sets milliseconds to zero and Kind
						// to Unspecified. Any sub-second part or Local or Utc marking on the
						// previous stamp is lost on each write.
						entity.DateTimeStamp = new System.DateTime(tempDate.Year, tempDate.Month, tempDate.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;
					}
					// This mirrors JDSTAMP. It keeps the stored day and takes hour, minute and
					// second from the incoming value, so whichever half arrives second, the other
					// half is kept. If no day has been set yet, the day comes from whatever
					// DateTimeStamp already holds, such as the DateTime default.
					case "JTSTAMP":
					{
						System.DateTime tempTime = (System.DateTime)value;
						// Because each half is read from entity.DateTimeStamp at the moment of the
						// call, sending JDSTAMP then JTSTAMP or JTSTAMP then JDSTAMP gives the
						// same final value. The incoming value's own date part is ignored here.
						entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, tempTime.Hour, tempTime.Minute, tempTime.Second);
						break;
					}
					// The row identifier and row version are copied as text like the other string
					// columns. The incoming Row_Version is not compared with the stored one, so no
					// version check happens in this method.
					case "JRWID":
					{
						entity.Row_ID = (string)value;
						break;
					}
					case "JRWVR":
					{
						entity.Row_Version = (string)value;
						break;
					}
				}
			}
	}
	}
}
