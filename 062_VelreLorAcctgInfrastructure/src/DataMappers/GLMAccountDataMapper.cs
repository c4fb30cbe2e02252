/*
 * Translates data both ways between a GLMAccount entity and the provider's short field codes, one
 * field at a time. FieldMappings turns a property name into its code and ReverseFieldMappings
 * turns a code back into a property name. SetField uses the reverse table to name the field for
 * the constructor-supplied delegate, then rounds each incoming double to that field's
 * NumericDecimalPlaces. GetField reads properties back unchanged, GetFields lists the codes
 * handled and GetKeyFields names the codes behind key numbers. BeginLoadData and EndLoadData only
 * pass a notification on to entities that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Provides Setter and Getter methods to map field data between an object instance of GLMAccount and the interface for the provider.
	/// </summary>
	public class GLMAccountDataMapper : DataMapperNotesAndAttachmentsBase<GLMAccount, string>, IEnhancedDataMapper
	{
		/// <summary>
		/// Receives a property name, not a field code: SetField passes ReverseFieldMappings[code],
		/// so for code ACRBAL the delegate is called with Current_Balance. Only
		/// NumericDecimalPlaces of the returned FieldDef is read. The delegate is assigned once in
		/// the constructor and invoked only in SetField's double cases. A mapper built with a null
		/// delegate therefore handles text, flag, short and stamp fields, but throws
		/// NullReferenceException on the first double field it is asked to set.
		/// </summary>
		private readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;
		/// <summary>
		/// Keys are GLMAccount property names and values are provider field codes, e.g.
		/// Current_Balance maps to ACRBAL. GetFieldMapping is the only shown reader. The dictionary
		/// uses the default ordinal, case-sensitive string comparer, so current_balance finds
		/// nothing. DateTimeStamp has no entry, so the stamp codes ADSTMP and ATSTMP cannot be
		/// reached through this table. It is a public, non-readonly instance field, so anything a
		/// caller adds or replaces here changes GetFieldMapping results for this mapper instance
		/// only.
		/// </summary>
		public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
		{
			{ "Account", "AACCT"},
			{ "Account_Title", "ATITLE"},
			{ "Account_Type", "ATYPE"},
			{ "Store_Budgets", "ABGTS"},
			{ "Store_Debit_Activity", "ACSFLW"},
			{ "Control_Account", "ACNTL"},
			{ "Allow_entry_in_GL", "AINGL"},
			{ "Summarize_Activity_Ledger", "ASUMM"},
			{ "Intercompany_Status", "AICSTS"},
			{ "Owners_Account", "AOWNACT"},
			{ "Control_Account_Type", "ACTLTY"},
			{ "Warning_Level", "AWRNLV"},
			{ "Fiscal_Closing_Percent", "AFSCPCT"},
			{ "Current_Balance", "ACRBAL"},
			{ "Future_Balance", "AFTBAL"},
			{ "Balance_1_Year_Ago", "ABALYR"},
			{ "End_Balance_1_Year_Ago", "ABALY1"},
			{ "End_Balance_2_Years_Ago", "ABALY2"},
			{ "End_Balance_3_Years_Ago", "ABALY3"},
			{ "End_Balance_4_Years_Ago", "ABALY4"},
			{ "End_Balance_5_Years_Ago", "ABALY5"},
			{ "End_Balance_6_Years_Ago", "ABALY6"},
			{ "End_Balance_7_Years_Ago", "ABALY7"},
			{ "End_Balance_8_Years_Ago", "ABALY8"},
			{ "End_Balance_9_Years_Ago", "ABALY9"},
			{ "End_Balance_10_Years_Ago", "ABALY10"},
			{ "Prior_Year_Adjustment", "APRADJ"},
			{ "YTD_Net", "ANTYTD"},
			{ "YTD_Net_1_Year_Ago", "ANTYD1"},
			{ "Future_Activity_6", "AFP6"},
			{ "Future_Activity_5", "AFP5"},
			{ "Future_Activity_4", "AFP4"},
			{ "Future_Activity_3", "AFP3"},
			{ "Future_Activity_2", "AFP2"},
			{ "Future_Activity_1", "AFP1"},
			{ "Current_Period_Activity", "ACRACT"},
			{ "Prior_1_Activity", "AP1"},
			{ "Prior_2_Activity", "AP2"},
			{ "Prior_3_Activity", "AP3"},
			{ "Prior_4_Activity", "AP4"},
			{ "Prior_5_Activity", "AP5"},
			{ "Prior_6_Activity", "AP6"},
			{ "Prior_7_Activity", "AP7"},
			{ "Prior_8_Activity", "AP8"},
			{ "Prior_9_Activity", "AP9"},
			{ "Prior_10_Activity", "AP10"},
			{ "Prior_11_Activity", "AP11"},
			{ "Prior_12_Activity", "AP12"},
			{ "Year_Ago_Activity_1", "AY"},
			{ "Year_1_Period_1_Activity", "AYP1"},
			{ "Year_1_Period_2_Activity", "AYP2"},
			{ "Year_1_Period_3_Activity", "AYP3"},
			{ "Year_1_Period_4_Activity", "AYP4"},
			{ "Year_1_Period_5_Activity", "AYP5"},
			{ "Year_1_Period_6_Activity", "AYP6"},
			{ "Year_1_Period_7_Activity", "AYP7"},
			{ "Year_1_Period_8_Activity", "AYP8"},
			{ "Year_1_Period_9_Activity", "AYP9"},
			{ "Year_1_Period_10_Activity", "AYP10"},
			{ "Year_1_Period_11_Activity", "AYP11"},
			{ "Year_1_Period_12_Activity", "AYP12"},
			{ "YTD_Debits", "ADYTD"},
			{ "YTD_Debit_1_Year_Ago", "ADYTDY1"},
			{ "End_Debit_1_Year_Ago", "ADENDY1"},
			{ "Future_Debit_Activity_6", "ADFP6"},
			{ "Future_Debit_Activity_5", "ADFP5"},
			{ "Future_Debit_Activity_4", "ADFP4"},
			{ "Future_Debit_Activity_3", "ADFP3"},
			{ "Future_Debit_Activity_2", "ADFP2"},
			{ "Future_Debit_Activity_1", "ADFP1"},
			{ "Debit_Activity", "ADACT"},
			{ "Prior_1_Debit_Activity", "ADP1"},
			{ "Prior_2_Debit_Activity", "ADP2"},
			{ "Prior_3_Debit_Activity", "ADP3"},
			{ "Prior_4_Debit_Activity", "ADP4"},
			{ "Prior_5_Debit_Activity", "ADP5"},
			{ "Prior_6_Debit_Activity", "ADP6"},
			{ "Prior_7_Debit_Activity", "ADP7"},
			{ "Prior_8_Debit_Activity", "ADP8"},
			{ "Prior_9_Debit_Activity", "ADP9"},
			{ "Prior_10_Debit_Activity", "ADP10"},
			{ "Prior_11_Debit_Activity", "ADP11"},
			{ "Prior_12_Debit_Activity", "ADP12"},
			{ "Debit_1_Year_Ago", "ADY"},
			{ "Debit_1_Yr_1_Per_Ago", "ADYP1"},
			{ "Debit_1_Yr_2_Per_Ago", "ADYP2"},
			{ "Debit_1_Yr_3_Per_Ago", "ADYP3"},
			{ "Debit_1_Yr_4_Per_Ago", "ADYP4"},
			{ "Debit_1_Yr_5_Per_Ago", "ADYP5"},
			{ "Debit_1_Yr_6_Per_Ago", "ADYP6"},
			{ "Debit_1_Yr_7_Per_Ago", "ADYP7"},
			{ "Debit_1_Yr_8_Per_Ago", "ADYP8"},
			{ "Debit_1_Yr_9_Per_Ago", "ADYP9"},
			{ "Debit_1_Yr_10_Per_Ago", "ADYP10"},
			{ "Debit_1_Yr_11_Per_Ago", "ADYP11"},
			{ "Debit_1_Yr_12_Per_Ago", "ADYP12"},
			{ "CCurrent_Balance", "ACCRBAL"},
			{ "CFuture_Balance", "ACFTBAL"},
			{ "CBalance_1_Year_Ago", "ACBALYR"},
			{ "CEnd_Balance_1_Yr_Ago", "ACBALY1"},
			{ "CEnd_Balance_2_Yrs_Ago", "ACBALY2"},
			{ "CEnd_Balance_3_Yrs_Ago", "ACBALY3"},
			{ "CEnd_Balance_4_Yrs_Ago", "ACBALY4"},
			{ "CEnd_Balance_5_Yrs_Ago", "ACBALY5"},
			{ "CEnd_Balance_6_Yrs_Ago", "ACBALY6"},
			{ "CEnd_Balance_7_Yrs_Ago", "ACBALY7"},
			{ "CEnd_Balance_8_Yrs_Ago", "ACBALY8"},
			{ "CEnd_Balance_9_Yrs_Ago", "ACBALY9"},
			{ "CEnd_Balance_10_Yrs_Ago", "ACBLY10"},
			{ "CPrior_Year_Adjustment", "ACPRADJ"},
			{ "CYTD_Net", "ACNTYTD"},
			{ "CYTD_Net_1_Year", "ACNTYD1"},
			{ "CFuture_Activity_6", "ACFP6"},
			{ "CFuture_Activity_5", "ACFP5"},
			{ "CFuture_Activity_4", "ACFP4"},
			{ "CFuture_Activity_3", "ACFP3"},
			{ "CFuture_Activity_2", "ACFP2"},
			{ "CFuture_Activity_1", "ACFP1"},
			{ "CCurrent_Period_Activity", "ACCRACT"},
			{ "CPrior_1_Activity", "ACP1"},
			{ "CPrior_2_Activity", "ACP2"},
			{ "CPrior_3_Activity", "ACP3"},
			{ "CPrior_4_Activity", "ACP4"},
			{ "CPrior_5_Activity", "ACP5"},
			{ "CPrior_6_Activity", "ACP6"},
			{ "CPrior_7_Activity", "ACP7"},
			{ "CPrior_8_Activity", "ACP8"},
			{ "CPrior_9_Activity", "ACP9"},
			{ "CPrior_10_Activity", "ACP10"},
			{ "CPrior_11_Activity", "ACP11"},
			{ "CPrior_12_Activity", "ACP12"},
			{ "C1_Year_Ago_Activity", "ACAY"},
			{ "CYr_1_Period_1_Activity", "ACAYP1"},
			{ "CYr_1_Period_2_Activity", "ACAYP2"},
			{ "CYr_1_Period_3_Activity", "ACAYP3"},
			{ "CYr_1_Period_4_Activity", "ACAYP4"},
			{ "CYr_1_Period_5_Activity", "ACAYP5"},
			{ "CYr_1_Period_6_Activity", "ACAYP6"},
			{ "CYr_1_Period_7_Activity", "ACAYP7"},
			{ "CYr_1_Period_8_Activity", "ACAYP8"},
			{ "CYr_1_Period_9_Activity", "ACAYP9"},
			{ "CYr_1_Period_10_Activity", "ACAYP10"},
			{ "CYr_1_Period_11_Activity", "ACAYP11"},
			{ "CYr_1_Period_12_Activity", "ACAYP12"},
			{ "CYTD_Debits", "ACDYTD"},
			{ "CYTD_Debit_1_Year_Ago", "ACDYTDY"},
			{ "CEnd_Debit_1_Year_Ago", "ACDENDY"},
			{ "CFuture_Debit_Activity_6", "ACDFP6"},
			{ "CFuture_Debit_Activity_5", "ACDFP5"},
			{ "CFuture_Debit_Activity_4", "ACDFP4"},
			{ "CFuture_Debit_Activity_3", "ACDFP3"},
			{ "CFuture_Debit_Activity_2", "ACDFP2"},
			{ "CFuture_Debit_Activity_1", "ACDFP1"},
			{ "CDebit_Activity", "ACDACT"},
			{ "CPrior_1_Debit_Activity", "ACDP1"},
			{ "CPrior_2_Debit_Activity", "ACDP2"},
			{ "CPrior_3_Debit_Activity", "ACDP3"},
			{ "CPrior_4_Debit_Activity", "ACDP4"},
			{ "CPrior_5_Debit_Activity", "ACDP5"},
			{ "CPrior_6_Debit_Activity", "ACDP6"},
			{ "CPrior_7_Debit_Activity", "ACDP7"},
			{ "CPrior_8_Debit_Activity", "ACDP8"},
			{ "CPrior_9_Debit_Activity", "ACDP9"},
			{ "CPrior_10_Debit_Activity", "ACDP10"},
			{ "CPrior_11_Debit_Activity", "ACDP11"},
			{ "CPrior_12_Debit_Activity", "ACDP12"},
			{ "CDebit_1_Year_Ago", "ACDY"},
			{ "CDebit_1_Yr_1_Per_Ago", "ACDYP1"},
			{ "CDebit_1_Yr_2_Per_Ago", "ACDYP2"},
			{ "CDebit_1_Yr_3_Per_Ago", "ACDYP3"},
			{ "CDebit_1_Yr_4_Per_Ago", "ACDYP4"},
			{ "CDebit_1_Yr_5_Per_Ago", "ACDYP5"},
			{ "CDebit_1_Yr_6_Per_Ago", "ACDYP6"},
			{ "CDebit_1_Yr_7_Per_Ago", "ACDYP7"},
			{ "CDebit_1_Yr_8_Per_Ago", "ACDYP8"},
			{ "CDebit_1_Yr_9_Per_Ago", "ACDYP9"},
			{ "CDebit_1_Yr_10_Per_Ago", "ACDYP10"},
			{ "CDebit_1_Yr_11_Per_Ago", "ACDYP11"},
			{ "CDebit_1_Yr_12_Per_Ago", "ACDYP12"},
			{ "Operator_Stamp", "AOSTMP"},
			{ "Row_ID", "ARWID"},
			{ "Row_Version", "ARWVR"}

		};

		/// <summary>
		/// Inverse of FieldMappings: each code maps back to the property name that FieldMappings
		/// maps to it, e.g. ACBLY10 back to CEnd_Balance_10_Yrs_Ago. SetField reads it only to turn
		/// a double field's code into the name handed to the delegate. Every code that has a
		/// rounding case in SetField must therefore stay a key here, or that case throws
		/// KeyNotFoundException. Nothing builds one table from the other, so adding a field needs
		/// the matching pair written into both by hand.
		/// </summary>
		public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
		{
			{ "AACCT", "Account"},
			{ "ATITLE", "Account_Title"},
			{ "ATYPE", "Account_Type"},
			{ "ABGTS", "Store_Budgets"},
			{ "ACSFLW", "Store_Debit_Activity"},
			{ "ACNTL", "Control_Account"},
			{ "AINGL", "Allow_entry_in_GL"},
			{ "ASUMM", "Summarize_Activity_Ledger"},
			{ "AICSTS", "Intercompany_Status"},
			{ "AOWNACT", "Owners_Account"},
			{ "ACTLTY", "Control_Account_Type"},
			{ "AWRNLV", "Warning_Level"},
			{ "AFSCPCT", "Fiscal_Closing_Percent"},
			{ "ACRBAL", "Current_Balance"},
			{ "AFTBAL", "Future_Balance"},
			{ "ABALYR", "Balance_1_Year_Ago"},
			{ "ABALY1", "End_Balance_1_Year_Ago"},
			{ "ABALY2", "End_Balance_2_Years_Ago"},
			{ "ABALY3", "End_Balance_3_Years_Ago"},
			{ "ABALY4", "End_Balance_4_Years_Ago"},
			{ "ABALY5", "End_Balance_5_Years_Ago"},
			{ "ABALY6", "End_Balance_6_Years_Ago"},
			{ "ABALY7", "End_Balance_7_Years_Ago"},
			{ "ABALY8", "End_Balance_8_Years_Ago"},
			{ "ABALY9", "End_Balance_9_Years_Ago"},
			{ "ABALY10", "End_Balance_10_Years_Ago"},
			{ "APRADJ", "Prior_Year_Adjustment"},
			{ "ANTYTD", "YTD_Net"},
			{ "ANTYD1", "YTD_Net_1_Year_Ago"},
			{ "AFP6", "Future_Activity_6"},
			{ "AFP5", "Future_Activity_5"},
			{ "AFP4", "Future_Activity_4"},
			{ "AFP3", "Future_Activity_3"},
			{ "AFP2", "Future_Activity_2"},
			{ "AFP1", "Future_Activity_1"},
			{ "ACRACT", "Current_Period_Activity"},
			{ "AP1", "Prior_1_Activity"},
			{ "AP2", "Prior_2_Activity"},
			{ "AP3", "Prior_3_Activity"},
			{ "AP4", "Prior_4_Activity"},
			{ "AP5", "Prior_5_Activity"},
			{ "AP6", "Prior_6_Activity"},
			{ "AP7", "Prior_7_Activity"},
			{ "AP8", "Prior_8_Activity"},
			{ "AP9", "Prior_9_Activity"},
			{ "AP10", "Prior_10_Activity"},
			{ "AP11", "Prior_11_Activity"},
			{ "AP12", "Prior_12_Activity"},
			{ "AY", "Year_Ago_Activity_1"},
			{ "AYP1", "Year_1_Period_1_Activity"},
			{ "AYP2", "Year_1_Period_2_Activity"},
			{ "AYP3", "Year_1_Period_3_Activity"},
			{ "AYP4", "Year_1_Period_4_Activity"},
			{ "AYP5", "Year_1_Period_5_Activity"},
			{ "AYP6", "Year_1_Period_6_Activity"},
			{ "AYP7", "Year_1_Period_7_Activity"},
			{ "AYP8", "Year_1_Period_8_Activity"},
			{ "AYP9", "Year_1_Period_9_Activity"},
			{ "AYP10", "Year_1_Period_10_Activity"},
			{ "AYP11", "Year_1_Period_11_Activity"},
			{ "AYP12", "Year_1_Period_12_Activity"},
			{ "ADYTD", "YTD_Debits"},
			{ "ADYTDY1", "YTD_Debit_1_Year_Ago"},
			{ "ADENDY1", "End_Debit_1_Year_Ago"},
			{ "ADFP6", "Future_Debit_Activity_6"},
			{ "ADFP5", "Future_Debit_Activity_5"},
			{ "ADFP4", "Future_Debit_Activity_4"},
			{ "ADFP3", "Future_Debit_Activity_3"},
			{ "ADFP2", "Future_Debit_Activity_2"},
			{ "ADFP1", "Future_Debit_Activity_1"},
			{ "ADACT", "Debit_Activity"},
			{ "ADP1", "Prior_1_Debit_Activity"},
			{ "ADP2", "Prior_2_Debit_Activity"},
			{ "ADP3", "Prior_3_Debit_Activity"},
			{ "ADP4", "Prior_4_Debit_Activity"},
			{ "ADP5", "Prior_5_Debit_Activity"},
			{ "ADP6", "Prior_6_Debit_Activity"},
			{ "ADP7", "Prior_7_Debit_Activity"},
			{ "ADP8", "Prior_8_Debit_Activity"},
			{ "ADP9", "Prior_9_Debit_Activity"},
			{ "ADP10", "Prior_10_Debit_Activity"},
			{ "ADP11", "Prior_11_Debit_Activity"},
			{ "ADP12", "Prior_12_Debit_Activity"},
			{ "ADY", "Debit_1_Year_Ago"},
			{ "ADYP1", "Debit_1_Yr_1_Per_Ago"},
			{ "ADYP2", "Debit_1_Yr_2_Per_Ago"},
			{ "ADYP3", "Debit_1_Yr_3_Per_Ago"},
			{ "ADYP4", "Debit_1_Yr_4_Per_Ago"},
			{ "ADYP5", "Debit_1_Yr_5_Per_Ago"},
			{ "ADYP6", "Debit_1_Yr_6_Per_Ago"},
			{ "ADYP7", "Debit_1_Yr_7_Per_Ago"},
			{ "ADYP8", "Debit_1_Yr_8_Per_Ago"},
			{ "ADYP9", "Debit_1_Yr_9_Per_Ago"},
			{ "ADYP10", "Debit_1_Yr_10_Per_Ago"},
			{ "ADYP11", "Debit_1_Yr_11_Per_Ago"},
			{ "ADYP12", "Debit_1_Yr_12_Per_Ago"},
			{ "ACCRBAL", "CCurrent_Balance"},
			{ "ACFTBAL", "CFuture_Balance"},
			{ "ACBALYR", "CBalance_1_Year_Ago"},
			{ "ACBALY1", "CEnd_Balance_1_Yr_Ago"},
			{ "ACBALY2", "CEnd_Balance_2_Yrs_Ago"},
			{ "ACBALY3", "CEnd_Balance_3_Yrs_Ago"},
			{ "ACBALY4", "CEnd_Balance_4_Yrs_Ago"},
			{ "ACBALY5", "CEnd_Balance_5_Yrs_Ago"},
			{ "ACBALY6", "CEnd_Balance_6_Yrs_Ago"},
			{ "ACBALY7", "CEnd_Balance_7_Yrs_Ago"},
			{ "ACBALY8", "CEnd_Balance_8_Yrs_Ago"},
			{ "ACBALY9", "CEnd_Balance_9_Yrs_Ago"},
			{ "ACBLY10", "CEnd_Balance_10_Yrs_Ago"},
			{ "ACPRADJ", "CPrior_Year_Adjustment"},
			{ "ACNTYTD", "CYTD_Net"},
			{ "ACNTYD1", "CYTD_Net_1_Year"},
			{ "ACFP6", "CFuture_Activity_6"},
			{ "ACFP5", "CFuture_Activity_5"},
			{ "ACFP4", "CFuture_Activity_4"},
			{ "ACFP3", "CFuture_Activity_3"},
			{ "ACFP2", "CFuture_Activity_2"},
			{ "ACFP1", "CFuture_Activity_1"},
			{ "ACCRACT", "CCurrent_Period_Activity"},
			{ "ACP1", "CPrior_1_Activity"},
			{ "ACP2", "CPrior_2_Activity"},
			{ "ACP3", "CPrior_3_Activity"},
			{ "ACP4", "CPrior_4_Activity"},
			{ "ACP5", "CPrior_5_Activity"},
			{ "ACP6", "CPrior_6_Activity"},
			{ "ACP7", "CPrior_7_Activity"},
			{ "ACP8", "CPrior_8_Activity"},
			{ "ACP9", "CPrior_9_Activity"},
			{ "ACP10", "CPrior_10_Activity"},
			{ "ACP11", "CPrior_11_Activity"},
			{ "ACP12", "CPrior_12_Activity"},
			{ "ACAY", "C1_Year_Ago_Activity"},
			{ "ACAYP1", "CYr_1_Period_1_Activity"},
			{ "ACAYP2", "CYr_1_Period_2_Activity"},
			{ "ACAYP3", "CYr_1_Period_3_Activity"},
			{ "ACAYP4", "CYr_1_Period_4_Activity"},
			{ "ACAYP5", "CYr_1_Period_5_Activity"},
			{ "ACAYP6", "CYr_1_Period_6_Activity"},
			{ "ACAYP7", "CYr_1_Period_7_Activity"},
			{ "ACAYP8", "CYr_1_Period_8_Activity"},
			{ "ACAYP9", "CYr_1_Period_9_Activity"},
			{ "ACAYP10", "CYr_1_Period_10_Activity"},
			{ "ACAYP11", "CYr_1_Period_11_Activity"},
			{ "ACAYP12", "CYr_1_Period_12_Activity"},
			{ "ACDYTD", "CYTD_Debits"},
			{ "ACDYTDY", "CYTD_Debit_1_Year_Ago"},
			{ "ACDENDY", "CEnd_Debit_1_Year_Ago"},
			{ "ACDFP6", "CFuture_Debit_Activity_6"},
			{ "ACDFP5", "CFuture_Debit_Activity_5"},
			{ "ACDFP4", "CFuture_Debit_Activity_4"},
			{ "ACDFP3", "CFuture_Debit_Activity_3"},
			{ "ACDFP2", "CFuture_Debit_Activity_2"},
			{ "ACDFP1", "CFuture_Debit_Activity_1"},
			{ "ACDACT", "CDebit_Activity"},
			{ "ACDP1", "CPrior_1_Debit_Activity"},
			{ "ACDP2", "CPrior_2_Debit_Activity"},
			{ "ACDP3", "CPrior_3_Debit_Activity"},
			{ "ACDP4", "CPrior_4_Debit_Activity"},
			{ "ACDP5", "CPrior_5_Debit_Activity"},
			{ "ACDP6", "CPrior_6_Debit_Activity"},
			{ "ACDP7", "CPrior_7_Debit_Activity"},
			{ "ACDP8", "CPrior_8_Debit_Activity"},
			{ "ACDP9", "CPrior_9_Debit_Activity"},
			{ "ACDP10", "CPrior_10_Debit_Activity"},
			{ "ACDP11", "CPrior_11_Debit_Activity"},
			{ "ACDP12", "CPrior_12_Debit_Activity"},
			{ "ACDY", "CDebit_1_Year_Ago"},
			{ "ACDYP1", "CDebit_1_Yr_1_Per_Ago"},
			{ "ACDYP2", "CDebit_1_Yr_2_Per_Ago"},
			{ "ACDYP3", "CDebit_1_Yr_3_Per_Ago"},
			{ "ACDYP4", "CDebit_1_Yr_4_Per_Ago"},
			{ "ACDYP5", "CDebit_1_Yr_5_Per_Ago"},
			{ "ACDYP6", "CDebit_1_Yr_6_Per_Ago"},
			{ "ACDYP7", "CDebit_1_Yr_7_Per_Ago"},
			{ "ACDYP8", "CDebit_1_Yr_8_Per_Ago"},
			{ "ACDYP9", "CDebit_1_Yr_9_Per_Ago"},
			{ "ACDYP10", "CDebit_1_Yr_10_Per_Ago"},
			{ "ACDYP11", "CDebit_1_Yr_11_Per_Ago"},
			{ "ACDYP12", "CDebit_1_Yr_12_Per_Ago"},
			{ "AOSTMP", "Operator_Stamp"},
			{ "ARWID", "Row_ID"},
			{ "ARWVR", "Row_Version"}
	

		};


		/// <summary>
		/// Initializes a new instance of the <see cref="GLMAccountDataMapper"/> class.
		/// </summary>
		/// <param name="getFieldDefDelegate">Action delegate to be called if 
		/// <see cref="GetField"/> needs to retrieve a field from the data store.</param>
		public GLMAccountDataMapper(
			Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
		{
			// The delegate is stored without being called. Its first call happens when SetField
			// handles a double field, so anything it depends on only needs to be ready by then,
			// not at construction.
			_getFieldDefDelegate = getFieldDefDelegate;
		}

		#region IEnhancedDataMapper Members

		/// <summary>
		/// Passes BeginLoadData on to the entity when the entity implements INotifyLoadData. The
		/// as-cast gives null for any other type and for a null dataObject, so those calls return
		/// quietly instead of throwing.
		/// </summary>
		public void BeginLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null) notifyLoadData.BeginLoadData();
		}

		/// <summary>
		/// Mirror of BeginLoadData: sends EndLoadData to an INotifyLoadData entity and does nothing
		/// for other objects or for null. Neither method keeps state in the mapper, so it cannot
		/// tell whether a begin was matched by an end. Any pairing is left to the caller and the
		/// entity.
		/// </summary>
		public void EndLoadData(object dataObject)
		{
			INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
			if (notifyLoadData != null) notifyLoadData.EndLoadData();
		}

		#endregion

		/// <summary>
		/// Lists every field code this mapper handles in SetField and GetField. A code added here
		/// also needs cases in both methods. Without them, SetField silently ignores the code and
		/// GetField reads it back as null, so the omission raises no error anywhere in this class.
		/// </summary>
		public IEnumerable<string> GetFields()
		{
			// A new list is built on every call, so a caller may change the result without
			// affecting later calls. The codes follow FieldMappings order, with ADSTMP and ATSTMP
			// placed between AOSTMP and ARWID. Those two codes have no entry in either dictionary,
			// but they do have cases in SetField and GetField.
			return new List<string>()
						{
							"AACCT",
							"ATITLE",
							"ATYPE",
							"ABGTS",
							"ACSFLW",
							"ACNTL",
							"AINGL",
							"ASUMM",
							"AICSTS",
							"AOWNACT",
							"ACTLTY",
							"AWRNLV",
							"AFSCPCT",
							"ACRBAL",
							"AFTBAL",
							"ABALYR",
							"ABALY1",
							"ABALY2",
							"ABALY3",
							"ABALY4",
							"ABALY5",
							"ABALY6",
							"ABALY7",
							"ABALY8",
							"ABALY9",
							"ABALY10",
							"APRADJ",
							"ANTYTD",
							"ANTYD1",
							"AFP6",
							"AFP5",
							"AFP4",
							"AFP3",
							"AFP2",
							"AFP1",
							"ACRACT",
							"AP1",
							"AP2",
							"AP3",
							"AP4",
							"AP5",
							"AP6",
							"AP7",
							"AP8",
							"AP9",
							"AP10",
							"AP11",
							"AP12",
							"AY",
							"AYP1",
							"AYP2",
							"AYP3",
							"AYP4",
							"AYP5",
							"AYP6",
							"AYP7",
							"AYP8",
							"AYP9",
							"AYP10",
							"AYP11",
							"AYP12",
							"ADYTD",
							"ADYTDY1",
							"ADENDY1",
							"ADFP6",
							"ADFP5",
							"ADFP4",
							"ADFP3",
							"ADFP2",
							"ADFP1",
							"ADACT",
							"ADP1",
							"ADP2",
							"ADP3",
							"ADP4",
							"ADP5",
							"ADP6",
							"ADP7",
							"ADP8",
							"ADP9",
							"ADP10",
							"ADP11",
							"ADP12",
							"ADY",
							"ADYP1",
							"ADYP2",
							"ADYP3",
							"ADYP4",
							"ADYP5",
							"ADYP6",
							"ADYP7",
							"ADYP8",
							"ADYP9",
							"ADYP10",
							"ADYP11",
							"ADYP12",
							"ACCRBAL",
							"ACFTBAL",
							"ACBALYR",
							"ACBALY1",
							"ACBALY2",
							"ACBALY3",
							"ACBALY4",
							"ACBALY5",
							"ACBALY6",
							"ACBALY7",
							"ACBALY8",
							"ACBALY9",
							"ACBLY10",
							"ACPRADJ",
							"ACNTYTD",
							"ACNTYD1",
							"ACFP6",
							"ACFP5",
							"ACFP4",
							"ACFP3",
							"ACFP2",
							"ACFP1",
							"ACCRACT",
							"ACP1",
							"ACP2",
							"ACP3",
							"ACP4",
							"ACP5",
							"ACP6",
							"ACP7",
							"ACP8",
							"ACP9",
							"ACP10",
							"ACP11",
							"ACP12",
							"ACAY",
							"ACAYP1",
							"ACAYP2",
							"ACAYP3",
							"ACAYP4",
							"ACAYP5",
							"ACAYP6",
							"ACAYP7",
							"ACAYP8",
							"ACAYP9",
							"ACAYP10",
							"ACAYP11",
							"ACAYP12",
							"ACDYTD",
							"ACDYTDY",
							"ACDENDY",
							"ACDFP6",
							"ACDFP5",
							"ACDFP4",
							"ACDFP3",
							"ACDFP2",
							"ACDFP1",
							"ACDACT",
							"ACDP1",
							"ACDP2",
							"ACDP3",
							"ACDP4",
							"ACDP5",
							"ACDP6",
							"ACDP7",
							"ACDP8",
							"ACDP9",
							"ACDP10",
							"ACDP11",
							"ACDP12",
							"ACDY",
							"ACDYP1",
							"ACDYP2",
							"ACDYP3",
							"ACDYP4",
							"ACDYP5",
							"ACDYP6",
							"ACDYP7",
							"ACDYP8",
							"ACDYP9",
							"ACDYP10",
							"ACDYP11",
							"ACDYP12",
							"AOSTMP",
							"ADSTMP",
							"ATSTMP",
							"ARWID",
							"ARWVR"
						};
		}

		/// <summary>
		/// Returns the field codes that make up one key. Only key numbers 0, 8 and 9 are known, and
		/// each gives a single code: 0 gives AACCT, 8 gives ARWID and 9 gives ARWVR. Every other
		/// number, including negatives and 1 through 7, throws NotImplementedException rather than
		/// returning an empty list. A caller that probes key numbers must catch that exception.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			// A fresh list per call. Each supported case adds exactly one code, so a successful
			// result always has a count of one.
			List<string> returnValue = new List<string>();
			switch (keyNum)
			{
				case 0:
					returnValue.Add("AACCT");
					break;
				case 8:
					returnValue.Add("ARWID");
					break;
				case 9:
					returnValue.Add("ARWVR");
					break;
				// Reached for every key number not matched above. The throw happens before the
				// return, so no partly filled list reaches the caller.
				default:
					throw new NotImplementedException();
			}
			return returnValue;
		}

		/// <summary>
		/// Writes one provider value into the matching GLMAccount property, chosen by an ordinal,
		/// case-sensitive switch on the field code. The call does nothing if dataObject is null or
		/// not a GLMAccount, and also does nothing for an unknown code, because the switch has no
		/// default. Values are unboxed with direct casts, so the boxed type must match exactly. A
		/// string field accepts null. Bool, short, double and DateTime fields throw
		/// NullReferenceException on null and InvalidCastException on any other boxed type.
		/// </summary>
		public void SetField(object dataObject, string fieldName, object value)
		{
			GLMAccount dataInstance = dataObject as GLMAccount;
			// Holds the decimal places of the double field being rounded. The initial 0 is never
			// used for rounding, because every double case sets this from the delegate before
			// calling AcctgMath.Round.
			int numDecPlaces = 0;
			if (dataInstance != null)
			{
				// Only one case runs per call, so setting several fields takes one call per code.
				// Codes that look alike, such as AP1 and ACP1, are separate labels and never share
				// a case.
				switch (fieldName)
				{
					// Account code and title are plain string casts. Null is stored as is, and no
					// trimming, padding or format check happens on this path.
					case "AACCT":
						dataInstance.Account = (string)value;
						break;
					case "ATITLE":
						dataInstance.Account_Title = (string)value;
						break;
					case "ATYPE":
						// Small integer fields arrive boxed as short; a cast to any other type
						// throws InvalidCastException.
						dataInstance.Account_Type = (short)value;
						break;
					// The five flag codes ABGTS, ACSFLW, ACNTL, AINGL and ASUMM are unboxed as
					// bool. The value must be a boxed bool: a boxed 0 or 1, or a text flag, throws
					// InvalidCastException.
					case "ABGTS":
						dataInstance.Store_Budgets = (bool)value;
						break;
					case "ACSFLW":
						dataInstance.Store_Debit_Activity = (bool)value;
						break;
					case "ACNTL":
						dataInstance.Control_Account = (bool)value;
						break;
					case "AINGL":
						dataInstance.Allow_entry_in_GL = (bool)value;
						break;
					case "ASUMM":
						dataInstance.Summarize_Activity_Ledger = (bool)value;
						break;
					case "AICSTS":
						// The value arrives boxed as short, as for the account type field.
						dataInstance.Intercompany_Status = (short)value;
						break;
					// AOWNACT is stored exactly as given. The mapper does not compare it with
					// AACCT or check that such an account exists.
					case "AOWNACT":
						dataInstance.Owners_Account = (string)value;
						break;
					case "ACTLTY":
						// The value is unboxed as short.
						dataInstance.Control_Account_Type = (short)value;
						break;
					case "AWRNLV":
						// The value is unboxed as short.
						dataInstance.Warning_Level = (short)value;
						break;
					// First of the double fields. Every double case takes the same steps. It turns
					// the code back into a property name through ReverseFieldMappings, gets
					// NumericDecimalPlaces from the delegate's FieldDef, and stores
					// AcctgMath.Round of the unboxed double. Trace: for AFSCPCT the delegate
					// receives Fiscal_Closing_Percent; if the FieldDef says 2 and value is a boxed
					// 12.3456, Round is called with (12.3456, 2). The braces only scope the case
					// and declare nothing.
					case "AFSCPCT":
					{
						// The delegate runs on every call for a double field, not once per load or
						// once per mapper. Its cost is therefore paid once per field per record
						// set.
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFSCPCT"]).NumericDecimalPlaces;
						// (double)value needs a boxed double. A boxed decimal, float or int throws
						// InvalidCastException before any rounding takes place, and null throws
						// NullReferenceException.
						dataInstance.Fiscal_Closing_Percent = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACRBAL, AFTBAL and ABALYR repeat the rounding steps. The delegate is asked
					// about Current_Balance, Future_Balance and Balance_1_Year_Ago in turn, so
					// each field can carry its own number of decimal places.
					case "ACRBAL":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACRBAL"]).NumericDecimalPlaces;
						dataInstance.Current_Balance = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AFTBAL":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFTBAL"]).NumericDecimalPlaces;
						dataInstance.Future_Balance = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALYR":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALYR"]).NumericDecimalPlaces;
						dataInstance.Balance_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ABALY1 through ABALY10 differ only in code and property. Adding another year
					// needs a new case here, a case in GetField, a pair in both dictionaries and
					// an entry in GetFields.
					case "ABALY1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY1"]).NumericDecimalPlaces;
						dataInstance.End_Balance_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY2"]).NumericDecimalPlaces;
						dataInstance.End_Balance_2_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY3"]).NumericDecimalPlaces;
						dataInstance.End_Balance_3_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY4"]).NumericDecimalPlaces;
						dataInstance.End_Balance_4_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY5"]).NumericDecimalPlaces;
						dataInstance.End_Balance_5_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY6"]).NumericDecimalPlaces;
						dataInstance.End_Balance_6_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY7"]).NumericDecimalPlaces;
						dataInstance.End_Balance_7_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY8"]).NumericDecimalPlaces;
						dataInstance.End_Balance_8_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY9"]).NumericDecimalPlaces;
						dataInstance.End_Balance_9_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ABALY10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ABALY10"]).NumericDecimalPlaces;
						dataInstance.End_Balance_10_Years_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// APRADJ, ANTYTD and ANTYD1 round like the balances above. In each case the
					// key passed to ReverseFieldMappings repeats the case label, so a label and
					// its lookup key must change together.
					case "APRADJ":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["APRADJ"]).NumericDecimalPlaces;
						dataInstance.Prior_Year_Adjustment = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ANTYTD":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ANTYTD"]).NumericDecimalPlaces;
						dataInstance.YTD_Net = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ANTYD1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ANTYD1"]).NumericDecimalPlaces;
						dataInstance.YTD_Net_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// The future activity codes run from AFP6 down to AFP1, the same order as the
					// dictionaries. The order of cases has no effect on behaviour, because a
					// switch picks its case by exact label.
					case "AFP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFP6"]).NumericDecimalPlaces;
						dataInstance.Future_Activity_6 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AFP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFP5"]).NumericDecimalPlaces;
						dataInstance.Future_Activity_5 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AFP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFP4"]).NumericDecimalPlaces;
						dataInstance.Future_Activity_4 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AFP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFP3"]).NumericDecimalPlaces;
						dataInstance.Future_Activity_3 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AFP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFP2"]).NumericDecimalPlaces;
						dataInstance.Future_Activity_2 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AFP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AFP1"]).NumericDecimalPlaces;
						dataInstance.Future_Activity_1 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACRACT is rounded with the decimal places of Current_Period_Activity, looked
					// up afresh on each call.
					case "ACRACT":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACRACT"]).NumericDecimalPlaces;
						dataInstance.Current_Period_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// AP1 through AP12 form one run of twelve cases with the same shape. For AP7,
					// for example, the delegate receives Prior_7_Activity and the rounded result
					// goes to Prior_7_Activity.
					case "AP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP1"]).NumericDecimalPlaces;
						dataInstance.Prior_1_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP2"]).NumericDecimalPlaces;
						dataInstance.Prior_2_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP3"]).NumericDecimalPlaces;
						dataInstance.Prior_3_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP4"]).NumericDecimalPlaces;
						dataInstance.Prior_4_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP5"]).NumericDecimalPlaces;
						dataInstance.Prior_5_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP6"]).NumericDecimalPlaces;
						dataInstance.Prior_6_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP7"]).NumericDecimalPlaces;
						dataInstance.Prior_7_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP8"]).NumericDecimalPlaces;
						dataInstance.Prior_8_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP9"]).NumericDecimalPlaces;
						dataInstance.Prior_9_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP10"]).NumericDecimalPlaces;
						dataInstance.Prior_10_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP11"]).NumericDecimalPlaces;
						dataInstance.Prior_11_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AP12"]).NumericDecimalPlaces;
						dataInstance.Prior_12_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// AY maps to Year_Ago_Activity_1. The trailing 1 belongs to the property name
					// only; the code has no digit.
					case "AY":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AY"]).NumericDecimalPlaces;
						dataInstance.Year_Ago_Activity_1 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// AYP1 through AYP12 mirror AP1 through AP12, with the Year_1_Period_
					// properties as targets. Each case still looks up its own decimal places
					// rather than reusing those of the AP cases.
					case "AYP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP1"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_1_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP2"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_2_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP3"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_3_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP4"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_4_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP5"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_5_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP6"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_6_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP7"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_7_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP8"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_8_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP9"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_9_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP10"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_10_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP11"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_11_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "AYP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["AYP12"]).NumericDecimalPlaces;
						dataInstance.Year_1_Period_12_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ADYTD, ADYTDY1 and ADENDY1 start the debit codes. They use the same rounding
					// path as the net activity fields, each with its own FieldDef lookup.
					case "ADYTD":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYTD"]).NumericDecimalPlaces;
						dataInstance.YTD_Debits = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYTDY1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYTDY1"]).NumericDecimalPlaces;
						dataInstance.YTD_Debit_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADENDY1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADENDY1"]).NumericDecimalPlaces;
						dataInstance.End_Debit_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ADFP6 down to ADFP1 parallel AFP6 down to AFP1, with the
					// Future_Debit_Activity_ properties as targets.
					case "ADFP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADFP6"]).NumericDecimalPlaces;
						dataInstance.Future_Debit_Activity_6 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADFP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADFP5"]).NumericDecimalPlaces;
						dataInstance.Future_Debit_Activity_5 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADFP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADFP4"]).NumericDecimalPlaces;
						dataInstance.Future_Debit_Activity_4 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADFP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADFP3"]).NumericDecimalPlaces;
						dataInstance.Future_Debit_Activity_3 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADFP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADFP2"]).NumericDecimalPlaces;
						dataInstance.Future_Debit_Activity_2 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADFP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADFP1"]).NumericDecimalPlaces;
						dataInstance.Future_Debit_Activity_1 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ADACT is the debit counterpart of ACRACT, and the delegate is asked about
					// Debit_Activity. The rule stays the same: the case label and the
					// ReverseFieldMappings key must be the same string.
					case "ADACT":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADACT"]).NumericDecimalPlaces;
						dataInstance.Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ADP1 through ADP12 run in ascending order and fill Prior_1_Debit_Activity
					// through Prior_12_Debit_Activity.
					case "ADP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP1"]).NumericDecimalPlaces;
						dataInstance.Prior_1_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP2"]).NumericDecimalPlaces;
						dataInstance.Prior_2_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP3"]).NumericDecimalPlaces;
						dataInstance.Prior_3_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP4"]).NumericDecimalPlaces;
						dataInstance.Prior_4_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP5"]).NumericDecimalPlaces;
						dataInstance.Prior_5_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP6"]).NumericDecimalPlaces;
						dataInstance.Prior_6_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP7"]).NumericDecimalPlaces;
						dataInstance.Prior_7_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP8"]).NumericDecimalPlaces;
						dataInstance.Prior_8_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP9"]).NumericDecimalPlaces;
						dataInstance.Prior_9_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP10"]).NumericDecimalPlaces;
						dataInstance.Prior_10_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP11"]).NumericDecimalPlaces;
						dataInstance.Prior_11_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADP12"]).NumericDecimalPlaces;
						dataInstance.Prior_12_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ADY is the debit counterpart of AY and maps to Debit_1_Year_Ago.
					case "ADY":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADY"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ADYP1 through ADYP12 fill Debit_1_Yr_1_Per_Ago through
					// Debit_1_Yr_12_Per_Ago, one FieldDef lookup per call.
					case "ADYP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP1"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_1_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP2"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_2_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP3"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_3_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP4"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_4_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP5"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_5_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP6"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_6_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP7"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_7_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP8"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_8_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP9"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_9_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP10"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_10_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP11"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_11_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ADYP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ADYP12"]).NumericDecimalPlaces;
						dataInstance.Debit_1_Yr_12_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// From here the codes mostly insert a C after the leading A, and they map to
					// properties prefixed with C. They mirror the earlier groups one for one and
					// go through the same path: reverse lookup, delegate call, then Round.
					case "ACCRBAL":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACCRBAL"]).NumericDecimalPlaces;
						dataInstance.CCurrent_Balance = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACFTBAL":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACFTBAL"]).NumericDecimalPlaces;
						dataInstance.CFuture_Balance = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALYR":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALYR"]).NumericDecimalPlaces;
						dataInstance.CBalance_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY1"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_1_Yr_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY2"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_2_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY3"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_3_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY4"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_4_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY5"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_5_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY6"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_6_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY7"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_7_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY8"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_8_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACBALY9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBALY9"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_9_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// The tenth-year code is spelled ACBLY10, not ACBALY10. The case label, the
					// ReverseFieldMappings key, the FieldMappings value and the GetFields entry
					// all use this spelling. They have to keep agreeing, or the case throws
					// KeyNotFoundException or is never reached.
					case "ACBLY10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACBLY10"]).NumericDecimalPlaces;
						dataInstance.CEnd_Balance_10_Yrs_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACPRADJ, ACNTYTD and ACNTYD1 match APRADJ, ANTYTD and ANTYD1. The property
					// for ACNTYD1 is CYTD_Net_1_Year, without the Ago suffix that its counterpart
					// has.
					case "ACPRADJ":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACPRADJ"]).NumericDecimalPlaces;
						dataInstance.CPrior_Year_Adjustment = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACNTYTD":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACNTYTD"]).NumericDecimalPlaces;
						dataInstance.CYTD_Net = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACNTYD1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACNTYD1"]).NumericDecimalPlaces;
						dataInstance.CYTD_Net_1_Year = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACFP6 down to ACFP1 fill CFuture_Activity_6 through CFuture_Activity_1, in
					// the same descending order used for AFP.
					case "ACFP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACFP6"]).NumericDecimalPlaces;
						dataInstance.CFuture_Activity_6 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACFP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACFP5"]).NumericDecimalPlaces;
						dataInstance.CFuture_Activity_5 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACFP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACFP4"]).NumericDecimalPlaces;
						dataInstance.CFuture_Activity_4 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACFP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACFP3"]).NumericDecimalPlaces;
						dataInstance.CFuture_Activity_3 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACFP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACFP2"]).NumericDecimalPlaces;
						dataInstance.CFuture_Activity_2 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACFP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACFP1"]).NumericDecimalPlaces;
						dataInstance.CFuture_Activity_1 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACCRACT fills CCurrent_Period_Activity. The doubled C is part of both the
					// code and the property name.
					case "ACCRACT":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACCRACT"]).NumericDecimalPlaces;
						dataInstance.CCurrent_Period_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACP1 through ACP12 fill CPrior_1_Activity through CPrior_12_Activity.
					case "ACP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP1"]).NumericDecimalPlaces;
						dataInstance.CPrior_1_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP2"]).NumericDecimalPlaces;
						dataInstance.CPrior_2_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP3"]).NumericDecimalPlaces;
						dataInstance.CPrior_3_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP4"]).NumericDecimalPlaces;
						dataInstance.CPrior_4_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP5"]).NumericDecimalPlaces;
						dataInstance.CPrior_5_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP6"]).NumericDecimalPlaces;
						dataInstance.CPrior_6_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP7"]).NumericDecimalPlaces;
						dataInstance.CPrior_7_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP8"]).NumericDecimalPlaces;
						dataInstance.CPrior_8_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP9"]).NumericDecimalPlaces;
						dataInstance.CPrior_9_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP10"]).NumericDecimalPlaces;
						dataInstance.CPrior_10_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP11"]).NumericDecimalPlaces;
						dataInstance.CPrior_11_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACP12"]).NumericDecimalPlaces;
						dataInstance.CPrior_12_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACAY fills C1_Year_Ago_Activity. Here the digit sits after the C prefix,
					// unlike Year_Ago_Activity_1 for AY.
					case "ACAY":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAY"]).NumericDecimalPlaces;
						dataInstance.C1_Year_Ago_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACAYP1 through ACAYP12 fill CYr_1_Period_1_Activity through
					// CYr_1_Period_12_Activity.
					case "ACAYP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP1"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_1_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP2"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_2_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP3"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_3_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP4"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_4_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP5"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_5_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP6"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_6_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP7"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_7_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP8"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_8_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP9"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_9_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP10"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_10_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP11"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_11_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACAYP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACAYP12"]).NumericDecimalPlaces;
						dataInstance.CYr_1_Period_12_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACDYTDY and ACDENDY have no trailing 1, unlike ADYTDY1 and ADENDY1. The
					// exact spellings must match across the case labels, both dictionaries and
					// GetFields.
					case "ACDYTD":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYTD"]).NumericDecimalPlaces;
						dataInstance.CYTD_Debits = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYTDY":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYTDY"]).NumericDecimalPlaces;
						dataInstance.CYTD_Debit_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDENDY":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDENDY"]).NumericDecimalPlaces;
						dataInstance.CEnd_Debit_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACDFP6 down to ACDFP1 fill CFuture_Debit_Activity_6 through
					// CFuture_Debit_Activity_1.
					case "ACDFP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDFP6"]).NumericDecimalPlaces;
						dataInstance.CFuture_Debit_Activity_6 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDFP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDFP5"]).NumericDecimalPlaces;
						dataInstance.CFuture_Debit_Activity_5 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDFP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDFP4"]).NumericDecimalPlaces;
						dataInstance.CFuture_Debit_Activity_4 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDFP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDFP3"]).NumericDecimalPlaces;
						dataInstance.CFuture_Debit_Activity_3 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDFP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDFP2"]).NumericDecimalPlaces;
						dataInstance.CFuture_Debit_Activity_2 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDFP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDFP1"]).NumericDecimalPlaces;
						dataInstance.CFuture_Debit_Activity_1 = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACDACT fills CDebit_Activity, the C counterpart of ADACT.
					case "ACDACT":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDACT"]).NumericDecimalPlaces;
						dataInstance.CDebit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACDP1 through ACDP12 fill CPrior_1_Debit_Activity through
					// CPrior_12_Debit_Activity.
					case "ACDP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP1"]).NumericDecimalPlaces;
						dataInstance.CPrior_1_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP2"]).NumericDecimalPlaces;
						dataInstance.CPrior_2_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP3"]).NumericDecimalPlaces;
						dataInstance.CPrior_3_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP4"]).NumericDecimalPlaces;
						dataInstance.CPrior_4_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP5"]).NumericDecimalPlaces;
						dataInstance.CPrior_5_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP6"]).NumericDecimalPlaces;
						dataInstance.CPrior_6_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP7"]).NumericDecimalPlaces;
						dataInstance.CPrior_7_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP8"]).NumericDecimalPlaces;
						dataInstance.CPrior_8_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP9"]).NumericDecimalPlaces;
						dataInstance.CPrior_9_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP10"]).NumericDecimalPlaces;
						dataInstance.CPrior_10_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP11"]).NumericDecimalPlaces;
						dataInstance.CPrior_11_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDP12"]).NumericDecimalPlaces;
						dataInstance.CPrior_12_Debit_Activity = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// ACDY and the ACDYP cases that follow fill the CDebit_1_Year_Ago and
					// CDebit_1_Yr_N_Per_Ago properties.
					case "ACDY":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDY"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Year_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP1":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP1"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_1_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP2":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP2"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_2_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP3":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP3"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_3_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP4":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP4"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_4_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP5":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP5"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_5_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP6":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP6"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_6_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP7":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP7"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_7_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP8":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP8"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_8_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP9":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP9"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_9_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP10":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP10"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_10_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					case "ACDYP11":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP11"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_11_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// Last rounding case. The codes after it set text and stamp values directly,
					// with no delegate call.
					case "ACDYP12":
					{
						numDecPlaces = _getFieldDefDelegate(ReverseFieldMappings["ACDYP12"]).NumericDecimalPlaces;
						dataInstance.CDebit_1_Yr_12_Per_Ago = AcctgMath.Round((double)value, numDecPlaces);
						break;
					}
					// The operator stamp is a plain string and is stored unchanged, null included.
					case "AOSTMP":
						dataInstance.Operator_Stamp = (string)value;
						break;
					// Date and time arrive as two codes that share the single DateTimeStamp
					// property. ADSTMP takes Year, Month and Day from the value and keeps the
					// stamp's current Hour, Minute and Second. A stamp at 14:30:15 given a value
					// whose date is D becomes D at 14:30:15, whatever time the value carried.
					// Milliseconds are dropped and Kind becomes Unspecified, because the
					// six-argument DateTime constructor sets neither.
					case "ADSTMP":
						// The value is unboxed three times, and each cast needs a boxed DateTime.
						// A null value throws NullReferenceException before DateTimeStamp is
						// touched.
						dataInstance.DateTimeStamp = new DateTime(((DateTime)value).Year, (((DateTime)value)).Month, (((DateTime)value)).Day, dataInstance.DateTimeStamp.Hour, dataInstance.DateTimeStamp.Minute, dataInstance.DateTimeStamp.Second);
						break;
					// Counterpart of ADSTMP: keeps the stamp's date and takes Hour, Minute and
					// Second from the value. Each code keeps the other half, so the two can be
					// applied in either order and the stamp ends up with both halves. For example,
					// a value at 09:05:00 on a stamp dated D gives D at 09:05:00.
					case "ATSTMP":
						dataInstance.DateTimeStamp = new DateTime(dataInstance.DateTimeStamp.Year, dataInstance.DateTimeStamp.Month, dataInstance.DateTimeStamp.Day, ((DateTime)value).Hour, ((DateTime)value).Minute, ((DateTime)value).Second);
						break;
					// Row identifier and row version are strings stored as given. They are also
					// the single codes behind key numbers 8 and 9 in GetKeyFields.
					case "ARWID":
						dataInstance.Row_ID = (string)value;
						break;
					case "ARWVR":
						dataInstance.Row_Version = (string)value;
						break;
				}
			}
		}

		/// <summary>
		/// Reads one property back for a field code and returns it boxed as the property's own
		/// type. The result is null if dataObject is null or not a GLMAccount, or if the code has
		/// no case. A null result therefore cannot be told apart from a string property that is
		/// itself null. This path makes no delegate call and does no rounding, so doubles come back
		/// exactly as stored.
		/// </summary>
		public object GetField(object dataObject, string fieldName)
		{
			GLMAccount dataInstance = dataObject as GLMAccount;
			// Stays null unless a case below assigns it.
			object returnValue = null;
			if (dataInstance != null)
			{
				// Same ordinal, case-sensitive matching as SetField. A lower-case code falls
				// through to the null result.
				switch (fieldName)
				{
					// Text fields come back as stored, including null, with no padding added.
					case "AACCT":
						returnValue = dataInstance.Account;
						break;
					case "ATITLE":
						returnValue = dataInstance.Account_Title;
						break;
					// SetField unboxes ATYPE as short. An object read here can be written back
					// through SetField unchanged only while Account_Type yields a short.
					case "ATYPE":
						returnValue = dataInstance.Account_Type;
						break;
					case "ABGTS":
						returnValue = dataInstance.Store_Budgets;
						break;
					case "ACSFLW":
						returnValue = dataInstance.Store_Debit_Activity;
						break;
					case "ACNTL":
						returnValue = dataInstance.Control_Account;
						break;
					case "AINGL":
						returnValue = dataInstance.Allow_entry_in_GL;
						break;
					case "ASUMM":
						returnValue = dataInstance.Summarize_Activity_Ledger;
						break;
					case "AICSTS":
						returnValue = dataInstance.Intercompany_Status;
						break;
					case "AOWNACT":
						returnValue = dataInstance.Owners_Account;
						break;
					case "ACTLTY":
						returnValue = dataInstance.Control_Account_Type;
						break;
					case "AWRNLV":
						returnValue = dataInstance.Warning_Level;
						break;
					// Double codes return whatever the property holds. That is the rounded value
					// when SetField wrote it, but anything the entity assigned itself is returned
					// unrounded, since no rounding happens here.
					case "AFSCPCT":
						returnValue = dataInstance.Fiscal_Closing_Percent;
						break;
					case "ACRBAL":
						returnValue = dataInstance.Current_Balance;
						break;
					case "AFTBAL":
						returnValue = dataInstance.Future_Balance;
						break;
					case "ABALYR":
						returnValue = dataInstance.Balance_1_Year_Ago;
						break;
					case "ABALY1":
						returnValue = dataInstance.End_Balance_1_Year_Ago;
						break;
					case "ABALY2":
						returnValue = dataInstance.End_Balance_2_Years_Ago;
						break;
					case "ABALY3":
						returnValue = dataInstance.End_Balance_3_Years_Ago;
						break;
					case "ABALY4":
						returnValue = dataInstance.End_Balance_4_Years_Ago;
						break;
					case "ABALY5":
						returnValue = dataInstance.End_Balance_5_Years_Ago;
						break;
					case "ABALY6":
						returnValue = dataInstance.End_Balance_6_Years_Ago;
						break;
					case "ABALY7":
						returnValue = dataInstance.End_Balance_7_Years_Ago;
						break;
					case "ABALY8":
						returnValue = dataInstance.End_Balance_8_Years_Ago;
						break;
					case "ABALY9":
						returnValue = dataInstance.End_Balance_9_Years_Ago;
						break;
					case "ABALY10":
						returnValue = dataInstance.End_Balance_10_Years_Ago;
						break;
					case "APRADJ":
						returnValue = dataInstance.Prior_Year_Adjustment;
						break;
					case "ANTYTD":
						returnValue = dataInstance.YTD_Net;
						break;
					case "ANTYD1":
						returnValue = dataInstance.YTD_Net_1_Year_Ago;
						break;
					case "AFP6":
						returnValue = dataInstance.Future_Activity_6;
						break;
					case "AFP5":
						returnValue = dataInstance.Future_Activity_5;
						break;
					case "AFP4":
						returnValue = dataInstance.Future_Activity_4;
						break;
					case "AFP3":
						returnValue = dataInstance.Future_Activity_3;
						break;
					case "AFP2":
						returnValue = dataInstance.Future_Activity_2;
						break;
					case "AFP1":
						returnValue = dataInstance.Future_Activity_1;
						break;
					case "ACRACT":
						returnValue = dataInstance.Current_Period_Activity;
						break;
					case "AP1":
						returnValue = dataInstance.Prior_1_Activity;
						break;
					case "AP2":
						returnValue = dataInstance.Prior_2_Activity;
						break;
					case "AP3":
						returnValue = dataInstance.Prior_3_Activity;
						break;
					case "AP4":
						returnValue = dataInstance.Prior_4_Activity;
						break;
					case "AP5":
						returnValue = dataInstance.Prior_5_Activity;
						break;
					case "AP6":
						returnValue = dataInstance.Prior_6_Activity;
						break;
					case "AP7":
						returnValue = dataInstance.Prior_7_Activity;
						break;
					case "AP8":
						returnValue = dataInstance.Prior_8_Activity;
						break;
					case "AP9":
						returnValue = dataInstance.Prior_9_Activity;
						break;
					case "AP10":
						returnValue = dataInstance.Prior_10_Activity;
						break;
					case "AP11":
						returnValue = dataInstance.Prior_11_Activity;
						break;
					case "AP12":
						returnValue = dataInstance.Prior_12_Activity;
						break;
					case "AY":
						returnValue = dataInstance.Year_Ago_Activity_1;
						break;
					case "AYP1":
						returnValue = dataInstance.Year_1_Period_1_Activity;
						break;
					case "AYP2":
						returnValue = dataInstance.Year_1_Period_2_Activity;
						break;
					case "AYP3":
						returnValue = dataInstance.Year_1_Period_3_Activity;
						break;
					case "AYP4":
						returnValue = dataInstance.Year_1_Period_4_Activity;
						break;
					case "AYP5":
						returnValue = dataInstance.Year_1_Period_5_Activity;
						break;
					case "AYP6":
						returnValue = dataInstance.Year_1_Period_6_Activity;
						break;
					case "AYP7":
						returnValue = dataInstance.Year_1_Period_7_Activity;
						break;
					case "AYP8":
						returnValue = dataInstance.Year_1_Period_8_Activity;
						break;
					case "AYP9":
						returnValue = dataInstance.Year_1_Period_9_Activity;
						break;
					case "AYP10":
						returnValue = dataInstance.Year_1_Period_10_Activity;
						break;
					case "AYP11":
						returnValue = dataInstance.Year_1_Period_11_Activity;
						break;
					case "AYP12":
						returnValue = dataInstance.Year_1_Period_12_Activity;
						break;
					case "ADYTD":
						returnValue = dataInstance.YTD_Debits;
						break;
					case "ADYTDY1":
						returnValue = dataInstance.YTD_Debit_1_Year_Ago;
						break;
					case "ADENDY1":
						returnValue = dataInstance.End_Debit_1_Year_Ago;
						break;
					case "ADFP6":
						returnValue = dataInstance.Future_Debit_Activity_6;
						break;
					case "ADFP5":
						returnValue = dataInstance.Future_Debit_Activity_5;
						break;
					case "ADFP4":
						returnValue = dataInstance.Future_Debit_Activity_4;
						break;
					case "ADFP3":
						returnValue = dataInstance.Future_Debit_Activity_3;
						break;
					case "ADFP2":
						returnValue = dataInstance.Future_Debit_Activity_2;
						break;
					case "ADFP1":
						returnValue = dataInstance.Future_Debit_Activity_1;
						break;
					case "ADACT":
						returnValue = dataInstance.Debit_Activity;
						break;
					case "ADP1":
						returnValue = dataInstance.Prior_1_Debit_Activity;
						break;
					case "ADP2":
						returnValue = dataInstance.Prior_2_Debit_Activity;
						break;
					case "ADP3":
						returnValue = dataInstance.Prior_3_Debit_Activity;
						break;
					case "ADP4":
						returnValue = dataInstance.Prior_4_Debit_Activity;
						break;
					case "ADP5":
						returnValue = dataInstance.Prior_5_Debit_Activity;
						break;
					case "ADP6":
						returnValue = dataInstance.Prior_6_Debit_Activity;
						break;
					case "ADP7":
						returnValue = dataInstance.Prior_7_Debit_Activity;
						break;
					case "ADP8":
						returnValue = dataInstance.Prior_8_Debit_Activity;
						break;
					case "ADP9":
						returnValue = dataInstance.Prior_9_Debit_Activity;
						break;
					case "ADP10":
						returnValue = dataInstance.Prior_10_Debit_Activity;
						break;
					case "ADP11":
						returnValue = dataInstance.Prior_11_Debit_Activity;
						break;
					case "ADP12":
						returnValue = dataInstance.Prior_12_Debit_Activity;
						break;
					case "ADY":
						returnValue = dataInstance.Debit_1_Year_Ago;
						break;
					case "ADYP1":
						returnValue = dataInstance.Debit_1_Yr_1_Per_Ago;
						break;
					case "ADYP2":
						returnValue = dataInstance.Debit_1_Yr_2_Per_Ago;
						break;
					case "ADYP3":
						returnValue = dataInstance.Debit_1_Yr_3_Per_Ago;
						break;
					case "ADYP4":
						returnValue = dataInstance.Debit_1_Yr_4_Per_Ago;
						break;
					case "ADYP5":
						returnValue = dataInstance.Debit_1_Yr_5_Per_Ago;
						break;
					case "ADYP6":
						returnValue = dataInstance.Debit_1_Yr_6_Per_Ago;
						break;
					case "ADYP7":
						returnValue = dataInstance.Debit_1_Yr_7_Per_Ago;
						break;
					case "ADYP8":
						returnValue = dataInstance.Debit_1_Yr_8_Per_Ago;
						break;
					case "ADYP9":
						returnValue = dataInstance.Debit_1_Yr_9_Per_Ago;
						break;
					case "ADYP10":
						returnValue = dataInstance.Debit_1_Yr_10_Per_Ago;
						break;
					case "ADYP11":
						returnValue = dataInstance.Debit_1_Yr_11_Per_Ago;
						break;
					case "ADYP12":
						returnValue = dataInstance.Debit_1_Yr_12_Per_Ago;
						break;
					// The C-prefixed group reads back the same properties that the matching
					// SetField cases write, one to one.
					case "ACCRBAL":
						returnValue = dataInstance.CCurrent_Balance;
						break;
					case "ACFTBAL":
						returnValue = dataInstance.CFuture_Balance;
						break;
					case "ACBALYR":
						returnValue = dataInstance.CBalance_1_Year_Ago;
						break;
					case "ACBALY1":
						returnValue = dataInstance.CEnd_Balance_1_Yr_Ago;
						break;
					case "ACBALY2":
						returnValue = dataInstance.CEnd_Balance_2_Yrs_Ago;
						break;
					case "ACBALY3":
						returnValue = dataInstance.CEnd_Balance_3_Yrs_Ago;
						break;
					case "ACBALY4":
						returnValue = dataInstance.CEnd_Balance_4_Yrs_Ago;
						break;
					case "ACBALY5":
						returnValue = dataInstance.CEnd_Balance_5_Yrs_Ago;
						break;
					case "ACBALY6":
						returnValue = dataInstance.CEnd_Balance_6_Yrs_Ago;
						break;
					case "ACBALY7":
						returnValue = dataInstance.CEnd_Balance_7_Yrs_Ago;
						break;
					case "ACBALY8":
						returnValue = dataInstance.CEnd_Balance_8_Yrs_Ago;
						break;
					case "ACBALY9":
						returnValue = dataInstance.CEnd_Balance_9_Yrs_Ago;
						break;
					// The case uses the ACBLY10 spelling, so it matches the code used by SetField
					// and GetFields.
					case "ACBLY10":
						returnValue = dataInstance.CEnd_Balance_10_Yrs_Ago;
						break;
					case "ACPRADJ":
						returnValue = dataInstance.CPrior_Year_Adjustment;
						break;
					case "ACNTYTD":
						returnValue = dataInstance.CYTD_Net;
						break;
					case "ACNTYD1":
						returnValue = dataInstance.CYTD_Net_1_Year;
						break;
					case "ACFP6":
						returnValue = dataInstance.CFuture_Activity_6;
						break;
					case "ACFP5":
						returnValue = dataInstance.CFuture_Activity_5;
						break;
					case "ACFP4":
						returnValue = dataInstance.CFuture_Activity_4;
						break;
					case "ACFP3":
						returnValue = dataInstance.CFuture_Activity_3;
						break;
					case "ACFP2":
						returnValue = dataInstance.CFuture_Activity_2;
						break;
					case "ACFP1":
						returnValue = dataInstance.CFuture_Activity_1;
						break;
					case "ACCRACT":
						returnValue = dataInstance.CCurrent_Period_Activity;
						break;
					case "ACP1":
						returnValue = dataInstance.CPrior_1_Activity;
						break;
					case "ACP2":
						returnValue = dataInstance.CPrior_2_Activity;
						break;
					case "ACP3":
						returnValue = dataInstance.CPrior_3_Activity;
						break;
					case "ACP4":
						returnValue = dataInstance.CPrior_4_Activity;
						break;
					case "ACP5":
						returnValue = dataInstance.CPrior_5_Activity;
						break;
					case "ACP6":
						returnValue = dataInstance.CPrior_6_Activity;
						break;
					case "ACP7":
						returnValue = dataInstance.CPrior_7_Activity;
						break;
					case "ACP8":
						returnValue = dataInstance.CPrior_8_Activity;
						break;
					case "ACP9":
						returnValue = dataInstance.CPrior_9_Activity;
						break;
					case "ACP10":
						returnValue = dataInstance.CPrior_10_Activity;
						break;
					case "ACP11":
						returnValue = dataInstance.CPrior_11_Activity;
						break;
					case "ACP12":
						returnValue = dataInstance.CPrior_12_Activity;
						break;
					case "ACAY":
						returnValue = dataInstance.C1_Year_Ago_Activity;
						break;
					case "ACAYP1":
						returnValue = dataInstance.CYr_1_Period_1_Activity;
						break;
					case "ACAYP2":
						returnValue = dataInstance.CYr_1_Period_2_Activity;
						break;
					case "ACAYP3":
						returnValue = dataInstance.CYr_1_Period_3_Activity;
						break;
					case "ACAYP4":
						returnValue = dataInstance.CYr_1_Period_4_Activity;
						break;
					case "ACAYP5":
						returnValue = dataInstance.CYr_1_Period_5_Activity;
						break;
					case "ACAYP6":
						returnValue = dataInstance.CYr_1_Period_6_Activity;
						break;
					case "ACAYP7":
						returnValue = dataInstance.CYr_1_Period_7_Activity;
						break;
					case "ACAYP8":
						returnValue = dataInstance.CYr_1_Period_8_Activity;
						break;
					case "ACAYP9":
						returnValue = dataInstance.CYr_1_Period_9_Activity;
						break;
					case "ACAYP10":
						returnValue = dataInstance.CYr_1_Period_10_Activity;
						break;
					case "ACAYP11":
						returnValue = dataInstance.CYr_1_Period_11_Activity;
						break;
					case "ACAYP12":
						returnValue = dataInstance.CYr_1_Period_12_Activity;
						break;
					case "ACDYTD":
						returnValue = dataInstance.CYTD_Debits;
						break;
					case "ACDYTDY":
						returnValue = dataInstance.CYTD_Debit_1_Year_Ago;
						break;
					case "ACDENDY":
						returnValue = dataInstance.CEnd_Debit_1_Year_Ago;
						break;
					case "ACDFP6":
						returnValue = dataInstance.CFuture_Debit_Activity_6;
						break;
					case "ACDFP5":
						returnValue = dataInstance.CFuture_Debit_Activity_5;
						break;
					case "ACDFP4":
						returnValue = dataInstance.CFuture_Debit_Activity_4;
						break;
					case "ACDFP3":
						returnValue = dataInstance.CFuture_Debit_Activity_3;
						break;
					case "ACDFP2":
						returnValue = dataInstance.CFuture_Debit_Activity_2;
						break;
					case "ACDFP1":
						returnValue = dataInstance.CFuture_Debit_Activity_1;
						break;
					case "ACDACT":
						returnValue = dataInstance.CDebit_Activity;
						break;
					case "ACDP1":
						returnValue = dataInstance.CPrior_1_Debit_Activity;
						break;
					case "ACDP2":
						returnValue = dataInstance.CPrior_2_Debit_Activity;
						break;
					case "ACDP3":
						returnValue = dataInstance.CPrior_3_Debit_Activity;
						break;
					case "ACDP4":
						returnValue = dataInstance.CPrior_4_Debit_Activity;
						break;
					case "ACDP5":
						returnValue = dataInstance.CPrior_5_Debit_Activity;
						break;
					case "ACDP6":
						returnValue = dataInstance.CPrior_6_Debit_Activity;
						break;
					case "ACDP7":
						returnValue = dataInstance.CPrior_7_Debit_Activity;
						break;
					case "ACDP8":
						returnValue = dataInstance.CPrior_8_Debit_Activity;
						break;
					case "ACDP9":
						returnValue = dataInstance.CPrior_9_Debit_Activity;
						break;
					case "ACDP10":
						returnValue = dataInstance.CPrior_10_Debit_Activity;
						break;
					case "ACDP11":
						returnValue = dataInstance.CPrior_11_Debit_Activity;
						break;
					case "ACDP12":
						returnValue = dataInstance.CPrior_12_Debit_Activity;
						break;
					case "ACDY":
						returnValue = dataInstance.CDebit_1_Year_Ago;
						break;
					case "ACDYP1":
						returnValue = dataInstance.CDebit_1_Yr_1_Per_Ago;
						break;
					case "ACDYP2":
						returnValue = dataInstance.CDebit_1_Yr_2_Per_Ago;
						break;
					case "ACDYP3":
						returnValue = dataInstance.CDebit_1_Yr_3_Per_Ago;
						break;
					case "ACDYP4":
						returnValue = dataInstance.CDebit_1_Yr_4_Per_Ago;
						break;
					case "ACDYP5":
						returnValue = dataInstance.CDebit_1_Yr_5_Per_Ago;
						break;
					case "ACDYP6":
						returnValue = dataInstance.CDebit_1_Yr_6_Per_Ago;
						break;
					case "ACDYP7":
						returnValue = dataInstance.CDebit_1_Yr_7_Per_Ago;
						break;
					case "ACDYP8":
						returnValue = dataInstance.CDebit_1_Yr_8_Per_Ago;
						break;
					case "ACDYP9":
						returnValue = dataInstance.CDebit_1_Yr_9_Per_Ago;
						break;
					case "ACDYP10":
						returnValue = dataInstance.CDebit_1_Yr_10_Per_Ago;
						break;
					case "ACDYP11":
						returnValue = dataInstance.CDebit_1_Yr_11_Per_Ago;
						break;
					case "ACDYP12":
						returnValue = dataInstance.CDebit_1_Yr_12_Per_Ago;
						break;
					// The operator stamp comes back as stored, null included.
					case "AOSTMP":
						returnValue = dataInstance.Operator_Stamp;
						break;
					// Both stamp codes return the whole DateTimeStamp, date and time together, not
					// just the half that SetField writes for that code. A caller that wants only
					// the date or only the time must extract it from the result.
					case "ADSTMP":
						returnValue = dataInstance.DateTimeStamp;
						break;
					case "ATSTMP":
						returnValue = dataInstance.DateTimeStamp;
						break;
					// Row identifier and version are read back verbatim for key lookups and
					// comparisons made by callers.
					case "ARWID":
						returnValue = dataInstance.Row_ID;
						break;
					case "ARWVR":
						returnValue = dataInstance.Row_Version;
						break;
				}
			}
			// The single exit point. Every no-op path above ends here with null.
			return returnValue;
		}
		/// <summary>
		/// Looks up the field code for a GLMAccount property name, e.g. Current_Balance gives
		/// ACRBAL. An unknown name returns null rather than throwing. That includes DateTimeStamp
		/// and names in the wrong case.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			// A null name is rejected up front, so the ArgumentNullException names this method's
			// parameter.
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			string mappedName;
			// TryGetValue sets mappedName to null on a miss, and its bool result is ignored here.
			// A null return is therefore the only sign that the name is unknown.
			FieldMappings.TryGetValue(propertyName, out mappedName);
			return mappedName;
		}
	}
}
