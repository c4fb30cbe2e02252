/*
 * Keeps one account record as a flat set of typed values. Each public property reads from and
 * writes to a single private struct, and every setter except Links and Notes then calls
 * OnPropertyChanged with the property's own name. PrimaryKey has no storage of its own and aliases
 * Account, so base-class code that works through the key acts on the account value. A static table
 * maps each property name to a spaced label, and GetHumanReadableDescription looks names up in it,
 * returning null for names it lacks. Links and Notes are kept in separate fields outside the
 * struct.
 */
using System;
using Sage.Data.CRE;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// The base is closed over string, which makes the key type string. PrimaryKey below meets that
	/// by returning Account, so any keyed lookup the base performs is in effect a lookup by account
	/// value.
	/// </summary>
	public class GLMAccount : EntityBaseNotesAndAttachments<string> 
	{
		/// <summary>
		/// PrimaryKey has no backing field. Reads and writes both pass through Account, so the two
		/// can never disagree, and a new instance reports null for both.
		/// </summary>
		public override string PrimaryKey
		{
			get
			{
				// Reads the Account property rather than _data directly, so any later change to
				// how Account is read also changes what the key returns.
				return Account;
			}
			set
			{
				// Goes through the Account setter instead of writing _data, so one assignment
				// produces two OnPropertyChanged calls: first "Account", then "PrimaryKey".
				// Setting PrimaryKey to "1000" makes both calls, in that order, even when the
				// account was already "1000".
				Account = value;
				// Called after the Account setter has stored the value, so by this point both
				// Account and PrimaryKey already return the new key.
				OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// This mehtod takes in the Property name and returns a description that is more acceptable to the user.
		/// </summary>
		/// <param name="propertyName">Member Name of the desired field</param>
		/// <returns>Returns a humanized description for the entry</returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name would otherwise reach Dictionary.TryGetValue, which also throws
			// ArgumentNullException for a null key. This check reports the failure under this
			// method's parameter name instead.
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			// Needs no initial value because TryGetValue always assigns its out argument: the
			// stored label on a hit, and null (the default for string) on a miss.
			string propertyDescription;
			// The dictionary was built with its default comparer, so matching is exact and
			// case-sensitive. "Account_Title" gives "Account Title", but "account_title" or
			// "Account Title" gives null. The boolean result is discarded, and that is enough here
			// because no stored label is null, so a null result always means a miss. Concurrent
			// reads from several threads are supported by Dictionary only while nothing writes to
			// it.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);
			// Returns null instead of throwing when a name has no entry. "DateTimeStamp", for
			// example, has no key in the table, so callers that need display text must handle null
			// themselves.
			return propertyDescription;
		}

		/// <summary>
		/// Keys are the property names exactly as declared in this class, and every struct field
		/// except DateTimeStamp has one. Most values replace underscores with spaces, but one also
		/// reorders the words: "Year_Ago_Activity_1" maps to "1 Year Ago Activity". The collection
		/// initializer calls Add for each pair, so a repeated key would throw during type
		/// initialization and make the class unusable. readonly only stops the field being
		/// reassigned; because the dictionary is public, its contents can still be changed at run
		/// time, and every caller would see those changes.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{"Account","Account"},
{"Account_Title","Account Title"},
{"Account_Type","Account Type"},
{"Store_Budgets","Store Budgets"},
{"Store_Debit_Activity","Store Debit Activity"},
{"Control_Account","Control Account"},
{"Allow_entry_in_GL","Allow entry in GL"},
{"Summarize_Activity_Ledger","Summarize Activity Ledger"},
{"Intercompany_Status","Intercompany Status"},
{"Owners_Account","Owners Account"},
{"Control_Account_Type","Control Account Type"},
{"Warning_Level","Warning Level"},
{"Fiscal_Closing_Percent","Fiscal Closing Percent"},
{"Current_Balance","Current Balance"},
{"Future_Balance","Future Balance"},
{"Balance_1_Year_Ago","Balance 1 Year Ago"},
{"End_Balance_1_Year_Ago","End Balance 1 Year Ago"},
{"End_Balance_2_Years_Ago","End Balance 2 Years Ago"},
{"End_Balance_3_Years_Ago","End Balance 3 Years Ago"},
{"End_Balance_4_Years_Ago","End Balance 4 Years Ago"},
{"End_Balance_5_Years_Ago","End Balance 5 Years Ago"},
{"End_Balance_6_Years_Ago","End Balance 6 Years Ago"},
{"End_Balance_7_Years_Ago","End Balance 7 Years Ago"},
{"End_Balance_8_Years_Ago","End Balance 8 Years Ago"},
{"End_Balance_9_Years_Ago","End Balance 9 Years Ago"},
{"End_Balance_10_Years_Ago","End Balance 10 Years Ago"},
{"Prior_Year_Adjustment","Prior Year Adjustment"},
{"YTD_Net","YTD Net"},
{"YTD_Net_1_Year_Ago","YTD Net 1 Year Ago"},
{"Future_Activity_6","Future Activity 6"},
{"Future_Activity_5","Future Activity 5"},
{"Future_Activity_4","Future Activity 4"},
{"Future_Activity_3","Future Activity 3"},
{"Future_Activity_2","Future Activity 2"},
{"Future_Activity_1","Future Activity 1"},
{"Current_Period_Activity","Current Period Activity"},
{"Prior_1_Activity","Prior 1 Activity"},
{"Prior_2_Activity","Prior 2 Activity"},
{"Prior_3_Activity","Prior 3 Activity"},
{"Prior_4_Activity","Prior 4 Activity"},
{"Prior_5_Activity","Prior 5 Activity"},
{"Prior_6_Activity","Prior 6 Activity"},
{"Prior_7_Activity","Prior 7 Activity"},
{"Prior_8_Activity","Prior 8 Activity"},
{"Prior_9_Activity","Prior 9 Activity"},
{"Prior_10_Activity","Prior 10 Activity"},
{"Prior_11_Activity","Prior 11 Activity"},
{"Prior_12_Activity","Prior 12 Activity"},
{"Year_Ago_Activity_1","1 Year Ago Activity"},
{"Year_1_Period_1_Activity","Year 1 Period 1 Activity"},
{"Year_1_Period_2_Activity","Year 1 Period 2 Activity"},
{"Year_1_Period_3_Activity","Year 1 Period 3 Activity"},
{"Year_1_Period_4_Activity","Year 1 Period 4 Activity"},
{"Year_1_Period_5_Activity","Year 1 Period 5 Activity"},
{"Year_1_Period_6_Activity","Year 1 Period 6 Activity"},
{"Year_1_Period_7_Activity","Year 1 Period 7 Activity"},
{"Year_1_Period_8_Activity","Year 1 Period 8 Activity"},
{"Year_1_Period_9_Activity","Year 1 Period 9 Activity"},
{"Year_1_Period_10_Activity","Year 1 Period 10 Activity"},
{"Year_1_Period_11_Activity","Year 1 Period 11 Activity"},
{"Year_1_Period_12_Activity","Year 1 Period 12 Activity"},
{"YTD_Debits","YTD Debits"},
{"YTD_Debit_1_Year_Ago","YTD Debit 1 Year Ago"},
{"End_Debit_1_Year_Ago","End Debit 1 Year Ago"},
{"Future_Debit_Activity_6","Future Debit Activity 6"},
{"Future_Debit_Activity_5","Future Debit Activity 5"},
{"Future_Debit_Activity_4","Future Debit Activity 4"},
{"Future_Debit_Activity_3","Future Debit Activity 3"},
{"Future_Debit_Activity_2","Future Debit Activity 2"},
{"Future_Debit_Activity_1","Future Debit Activity 1"},
{"Debit_Activity","Debit Activity"},
{"Prior_1_Debit_Activity","Prior 1 Debit Activity"},
{"Prior_2_Debit_Activity","Prior 2 Debit Activity"},
{"Prior_3_Debit_Activity","Prior 3 Debit Activity"},
{"Prior_4_Debit_Activity","Prior 4 Debit Activity"},
{"Prior_5_Debit_Activity","Prior 5 Debit Activity"},
{"Prior_6_Debit_Activity","Prior 6 Debit Activity"},
{"Prior_7_Debit_Activity","Prior 7 Debit Activity"},
{"Prior_8_Debit_Activity","Prior 8 Debit Activity"},
{"Prior_9_Debit_Activity","Prior 9 Debit Activity"},
{"Prior_10_Debit_Activity","Prior 10 Debit Activity"},
{"Prior_11_Debit_Activity","Prior 11 Debit Activity"},
{"Prior_12_Debit_Activity","Prior 12 Debit Activity"},
{"Debit_1_Year_Ago","Debit 1 Year Ago"},
{"Debit_1_Yr_1_Per_Ago","Debit 1 Yr 1 Per Ago"},
{"Debit_1_Yr_2_Per_Ago","Debit 1 Yr 2 Per Ago"},
{"Debit_1_Yr_3_Per_Ago","Debit 1 Yr 3 Per Ago"},
{"Debit_1_Yr_4_Per_Ago","Debit 1 Yr 4 Per Ago"},
{"Debit_1_Yr_5_Per_Ago","Debit 1 Yr 5 Per Ago"},
{"Debit_1_Yr_6_Per_Ago","Debit 1 Yr 6 Per Ago"},
{"Debit_1_Yr_7_Per_Ago","Debit 1 Yr 7 Per Ago"},
{"Debit_1_Yr_8_Per_Ago","Debit 1 Yr 8 Per Ago"},
{"Debit_1_Yr_9_Per_Ago","Debit 1 Yr 9 Per Ago"},
{"Debit_1_Yr_10_Per_Ago","Debit 1 Yr 10 Per Ago"},
{"Debit_1_Yr_11_Per_Ago","Debit 1 Yr 11 Per Ago"},
{"Debit_1_Yr_12_Per_Ago","Debit 1 Yr 12 Per Ago"},
{"CCurrent_Balance","CCurrent Balance"},
{"CFuture_Balance","CFuture Balance"},
{"CBalance_1_Year_Ago","CBalance 1 Year Ago"},
{"CEnd_Balance_1_Yr_Ago","CEnd Balance 1 Yr Ago"},
{"CEnd_Balance_2_Yrs_Ago","CEnd Balance 2 Yrs Ago"},
{"CEnd_Balance_3_Yrs_Ago","CEnd Balance 3 Yrs Ago"},
{"CEnd_Balance_4_Yrs_Ago","CEnd Balance 4 Yrs Ago"},
{"CEnd_Balance_5_Yrs_Ago","CEnd Balance 5 Yrs Ago"},
{"CEnd_Balance_6_Yrs_Ago","CEnd Balance 6 Yrs Ago"},
{"CEnd_Balance_7_Yrs_Ago","CEnd Balance 7 Yrs Ago"},
{"CEnd_Balance_8_Yrs_Ago","CEnd Balance 8 Yrs Ago"},
{"CEnd_Balance_9_Yrs_Ago","CEnd Balance 9 Yrs Ago"},
{"CEnd_Balance_10_Yrs_Ago","CEnd Balance 10 Yrs Ago"},
{"CPrior_Year_Adjustment","CPrior Year Adjustment"},
{"CYTD_Net","CYTD Net"},
{"CYTD_Net_1_Year","CYTD Net 1 Year"},
{"CFuture_Activity_6","CFuture Activity 6"},
{"CFuture_Activity_5","CFuture Activity 5"},
{"CFuture_Activity_4","CFuture Activity 4"},
{"CFuture_Activity_3","CFuture Activity 3"},
{"CFuture_Activity_2","CFuture Activity 2"},
{"CFuture_Activity_1","CFuture Activity 1"},
{"CCurrent_Period_Activity","CCurrent Period Activity"},
{"CPrior_1_Activity","CPrior 1 Activity"},
{"CPrior_2_Activity","CPrior 2 Activity"},
{"CPrior_3_Activity","CPrior 3 Activity"},
{"CPrior_4_Activity","CPrior 4 Activity"},
{"CPrior_5_Activity","CPrior 5 Activity"},
{"CPrior_6_Activity","CPrior 6 Activity"},
{"CPrior_7_Activity","CPrior 7 Activity"},
{"CPrior_8_Activity","CPrior 8 Activity"},
{"CPrior_9_Activity","CPrior 9 Activity"},
{"CPrior_10_Activity","CPrior 10 Activity"},
{"CPrior_11_Activity","CPrior 11 Activity"},
{"CPrior_12_Activity","CPrior 12 Activity"},
{"C1_Year_Ago_Activity","C1 Year Ago Activity"},
{"CYr_1_Period_1_Activity","CYr 1 Period 1 Activity"},
{"CYr_1_Period_2_Activity","CYr 1 Period 2 Activity"},
{"CYr_1_Period_3_Activity","CYr 1 Period 3 Activity"},
{"CYr_1_Period_4_Activity","CYr 1 Period 4 Activity"},
{"CYr_1_Period_5_Activity","CYr 1 Period 5 Activity"},
{"CYr_1_Period_6_Activity","CYr 1 Period 6 Activity"},
{"CYr_1_Period_7_Activity","CYr 1 Period 7 Activity"},
{"CYr_1_Period_8_Activity","CYr 1 Period 8 Activity"},
{"CYr_1_Period_9_Activity","CYr 1 Period 9 Activity"},
{"CYr_1_Period_10_Activity","CYr 1 Period 10 Activity"},
{"CYr_1_Period_11_Activity","CYr 1 Period 11 Activity"},
{"CYr_1_Period_12_Activity","CYr 1 Period 12 Activity"},
{"CYTD_Debits","CYTD Debits"},
{"CYTD_Debit_1_Year_Ago","CYTD Debit 1 Year Ago"},
{"CEnd_Debit_1_Year_Ago","CEnd Debit 1 Year Ago"},
{"CFuture_Debit_Activity_6","CFuture Debit Activity 6"},
{"CFuture_Debit_Activity_5","CFuture Debit Activity 5"},
{"CFuture_Debit_Activity_4","CFuture Debit Activity 4"},
{"CFuture_Debit_Activity_3","CFuture Debit Activity 3"},
{"CFuture_Debit_Activity_2","CFuture Debit Activity 2"},
{"CFuture_Debit_Activity_1","CFuture Debit Activity 1"},
{"CDebit_Activity","CDebit Activity"},
{"CPrior_1_Debit_Activity","CPrior 1 Debit Activity"},
{"CPrior_2_Debit_Activity","CPrior 2 Debit Activity"},
{"CPrior_3_Debit_Activity","CPrior 3 Debit Activity"},
{"CPrior_4_Debit_Activity","CPrior 4 Debit Activity"},
{"CPrior_5_Debit_Activity","CPrior 5 Debit Activity"},
{"CPrior_6_Debit_Activity","CPrior 6 Debit Activity"},
{"CPrior_7_Debit_Activity","CPrior 7 Debit Activity"},
{"CPrior_8_Debit_Activity","CPrior 8 Debit Activity"},
{"CPrior_9_Debit_Activity","CPrior 9 Debit Activity"},
{"CPrior_10_Debit_Activity","CPrior 10 Debit Activity"},
{"CPrior_11_Debit_Activity","CPrior 11 Debit Activity"},
{"CPrior_12_Debit_Activity","CPrior 12 Debit Activity"},
{"CDebit_1_Year_Ago","CDebit 1 Year Ago"},
{"CDebit_1_Yr_1_Per_Ago","CDebit 1 Yr 1 Per Ago"},
{"CDebit_1_Yr_2_Per_Ago","CDebit 1 Yr 2 Per Ago"},
{"CDebit_1_Yr_3_Per_Ago","CDebit 1 Yr 3 Per Ago"},
{"CDebit_1_Yr_4_Per_Ago","CDebit 1 Yr 4 Per Ago"},
{"CDebit_1_Yr_5_Per_Ago","CDebit 1 Yr 5 Per Ago"},
{"CDebit_1_Yr_6_Per_Ago","CDebit 1 Yr 6 Per Ago"},
{"CDebit_1_Yr_7_Per_Ago","CDebit 1 Yr 7 Per Ago"},
{"CDebit_1_Yr_8_Per_Ago","CDebit 1 Yr 8 Per Ago"},
{"CDebit_1_Yr_9_Per_Ago","CDebit 1 Yr 9 Per Ago"},
{"CDebit_1_Yr_10_Per_Ago","CDebit 1 Yr 10 Per Ago"},
{"CDebit_1_Yr_11_Per_Ago","CDebit 1 Yr 11 Per Ago"},
{"CDebit_1_Yr_12_Per_Ago","CDebit 1 Yr 12 Per Ago"},
{"Operator_Stamp","Operator Stamp"},
{"Row_ID","Row ID"},
{"Row_Version","Row Version"}
		};

		/// <summary>
		/// Data struct for the GLM Account
		/// </summary>
		struct GLMAccountData
		{
			/// <summary>
			/// The struct holds every value the properties expose, apart from Links and Notes, in
			/// one place. A new GLMAccount therefore starts with all strings null, all numbers 0,
			/// all flags false and DateTimeStamp at DateTime.MinValue. The struct is nested without
			/// an access modifier, which makes it private, so its internal fields can only be
			/// reached from inside GLMAccount.
			/// </summary>
			internal System.String Account;
			/// <summary>
			/// Stored exactly as given, with no trimming or length check, so null, empty and padded
			/// titles are all kept as they are.
			/// </summary>
			internal System.String Account_Title;
			/// <summary>
			/// Int16 covers -32768 to 32767. Callers holding an int must cast to short, and an
			/// unchecked cast wraps: (short)40000 becomes -25536 before it is ever stored here.
			/// </summary>
			internal System.Int16 Account_Type;
			/// <summary>
			/// Nothing links this flag to any other field. Its default is false, so an instance
			/// that was never populated reads as having every option off.
			/// </summary>
			internal System.Boolean Store_Budgets;
			/// <summary>
			/// Changing this flag does not clear, fill or hide any of the Debit fields; they stay
			/// independent stored values whatever it holds.
			/// </summary>
			internal System.Boolean Store_Debit_Activity;
			/// <summary>
			/// Independent of Control_Account_Type below. Setting either one leaves the other
			/// unchanged, so keeping the two consistent is left to the caller.
			/// </summary>
			internal System.Boolean Control_Account;
			internal System.Boolean Allow_entry_in_GL;
			internal System.Boolean Summarize_Activity_Ledger;
			/// <summary>
			/// An Int16 code with the same range and wrap-around rules as Account_Type. This class
			/// gives none of its values a meaning.
			/// </summary>
			internal System.Int16 Intercompany_Status;
			/// <summary>
			/// A plain string. Nothing here checks that it matches the Account of any other record,
			/// or that it differs from this record's own Account.
			/// </summary>
			internal System.String Owners_Account;
			/// <summary>
			/// Another Int16 code. Its default of 0 on a new instance cannot be told apart from a
			/// stored 0.
			/// </summary>
			internal System.Int16 Control_Account_Type;
			/// <summary>
			/// Int16 with no bounds check, so negative values are accepted and stored just like
			/// positive ones.
			/// </summary>
			internal System.Int16 Warning_Level;
			/// <summary>
			/// Stored as a double with no range check. The code does not say whether 0.5 means half
			/// or half a percent, so readers must follow whatever convention the stored data uses.
			/// </summary>
			internal System.Double Fiscal_Closing_Percent;
			/// <summary>
			/// Every amount from here down to Debit_1_Yr_12_Per_Ago is a binary double, so decimal
			/// fractions are only approximated. For example, 0.1 + 0.2 evaluates to
			/// 0.30000000000000004, so sums built from these fields can differ from exact decimal
			/// totals in the last digits.
			/// </summary>
			internal System.Double Current_Balance;
			internal System.Double Future_Balance;
			/// <summary>
			/// This is a separate field from End_Balance_1_Year_Ago on the next line. Writing one
			/// never changes the other.
			/// </summary>
			internal System.Double Balance_1_Year_Ago;
			/// <summary>
			/// The End_Balance series runs from 1 to 10 years, one field per year. Nothing shifts
			/// values between them; any roll-forward has to assign each field explicitly.
			/// </summary>
			internal System.Double End_Balance_1_Year_Ago;
			internal System.Double End_Balance_2_Years_Ago;
			internal System.Double End_Balance_3_Years_Ago;
			internal System.Double End_Balance_4_Years_Ago;
			internal System.Double End_Balance_5_Years_Ago;
			internal System.Double End_Balance_6_Years_Ago;
			internal System.Double End_Balance_7_Years_Ago;
			internal System.Double End_Balance_8_Years_Ago;
			internal System.Double End_Balance_9_Years_Ago;
			internal System.Double End_Balance_10_Years_Ago;
			internal System.Double Prior_Year_Adjustment;
			internal System.Double YTD_Net;
			internal System.Double YTD_Net_1_Year_Ago;
			/// <summary>
			/// The Future_Activity fields are declared from 6 down to 1. Declaration order only
			/// affects the struct's layout; nothing in this class reads them by position.
			/// </summary>
			internal System.Double Future_Activity_6;
			internal System.Double Future_Activity_5;
			internal System.Double Future_Activity_4;
			internal System.Double Future_Activity_3;
			internal System.Double Future_Activity_2;
			internal System.Double Future_Activity_1;
			/// <summary>
			/// Like every amount here, this is a stored value, not one derived from the Prior or
			/// Future fields around it.
			/// </summary>
			internal System.Double Current_Period_Activity;
			/// <summary>
			/// Prior_1_Activity through Prior_12_Activity are twelve independent doubles. Code that
			/// needs them in sequence must name each one, because there is no indexed access.
			/// </summary>
			internal System.Double Prior_1_Activity;
			internal System.Double Prior_2_Activity;
			internal System.Double Prior_3_Activity;
			internal System.Double Prior_4_Activity;
			internal System.Double Prior_5_Activity;
			internal System.Double Prior_6_Activity;
			internal System.Double Prior_7_Activity;
			internal System.Double Prior_8_Activity;
			internal System.Double Prior_9_Activity;
			internal System.Double Prior_10_Activity;
			internal System.Double Prior_11_Activity;
			internal System.Double Prior_12_Activity;
			/// <summary>
			/// The number comes last in this field's name, unlike its label "1 Year Ago Activity"
			/// and unlike the C-prefixed counterpart C1_Year_Ago_Activity. Lookups must use this
			/// exact spelling.
			/// </summary>
			internal System.Double Year_Ago_Activity_1;
			/// <summary>
			/// Year_1_Period_1 through Year_1_Period_12 form a second block of twelve. They are
			/// unrelated in storage to the Prior_n_Activity block above.
			/// </summary>
			internal System.Double Year_1_Period_1_Activity;
			internal System.Double Year_1_Period_2_Activity;
			internal System.Double Year_1_Period_3_Activity;
			internal System.Double Year_1_Period_4_Activity;
			internal System.Double Year_1_Period_5_Activity;
			internal System.Double Year_1_Period_6_Activity;
			internal System.Double Year_1_Period_7_Activity;
			internal System.Double Year_1_Period_8_Activity;
			internal System.Double Year_1_Period_9_Activity;
			internal System.Double Year_1_Period_10_Activity;
			internal System.Double Year_1_Period_11_Activity;
			internal System.Double Year_1_Period_12_Activity;
			/// <summary>
			/// Held separately from YTD_Net. Changing one leaves the other as it was.
			/// </summary>
			internal System.Double YTD_Debits;
			internal System.Double YTD_Debit_1_Year_Ago;
			internal System.Double End_Debit_1_Year_Ago;
			/// <summary>
			/// The Future_Debit fields are also declared from 6 down to 1, matching the order of
			/// the Future_Activity block.
			/// </summary>
			internal System.Double Future_Debit_Activity_6;
			internal System.Double Future_Debit_Activity_5;
			internal System.Double Future_Debit_Activity_4;
			internal System.Double Future_Debit_Activity_3;
			internal System.Double Future_Debit_Activity_2;
			internal System.Double Future_Debit_Activity_1;
			/// <summary>
			/// Stored independently of Current_Period_Activity; neither field is computed from the
			/// other.
			/// </summary>
			internal System.Double Debit_Activity;
			internal System.Double Prior_1_Debit_Activity;
			internal System.Double Prior_2_Debit_Activity;
			internal System.Double Prior_3_Debit_Activity;
			internal System.Double Prior_4_Debit_Activity;
			internal System.Double Prior_5_Debit_Activity;
			internal System.Double Prior_6_Debit_Activity;
			internal System.Double Prior_7_Debit_Activity;
			internal System.Double Prior_8_Debit_Activity;
			internal System.Double Prior_9_Debit_Activity;
			internal System.Double Prior_10_Debit_Activity;
			internal System.Double Prior_11_Debit_Activity;
			internal System.Double Prior_12_Debit_Activity;
			/// <summary>
			/// This is a separate field from Debit_1_Yr_1_Per_Ago and the other eleven per-period
			/// fields that follow it.
			/// </summary>
			internal System.Double Debit_1_Year_Ago;
			internal System.Double Debit_1_Yr_1_Per_Ago;
			internal System.Double Debit_1_Yr_2_Per_Ago;
			internal System.Double Debit_1_Yr_3_Per_Ago;
			internal System.Double Debit_1_Yr_4_Per_Ago;
			internal System.Double Debit_1_Yr_5_Per_Ago;
			internal System.Double Debit_1_Yr_6_Per_Ago;
			internal System.Double Debit_1_Yr_7_Per_Ago;
			internal System.Double Debit_1_Yr_8_Per_Ago;
			internal System.Double Debit_1_Yr_9_Per_Ago;
			internal System.Double Debit_1_Yr_10_Per_Ago;
			internal System.Double Debit_1_Yr_11_Per_Ago;
			internal System.Double Debit_1_Yr_12_Per_Ago;
			/// <summary>
			/// The C-prefixed block from here to CDebit_1_Yr_12_Per_Ago has the same 83 doubles, in
			/// the same order, as the unprefixed block from Current_Balance to
			/// Debit_1_Yr_12_Per_Ago. Some names are shortened, so pairs must be matched by
			/// position rather than by simply adding a C.
			/// </summary>
			internal System.Double CCurrent_Balance;
			internal System.Double CFuture_Balance;
			internal System.Double CBalance_1_Year_Ago;
			/// <summary>
			/// This name shortens "Year" to "Yr", while its counterpart is End_Balance_1_Year_Ago.
			/// Code that builds names by prefixing "C" would not find this field.
			/// </summary>
			internal System.Double CEnd_Balance_1_Yr_Ago;
			internal System.Double CEnd_Balance_2_Yrs_Ago;
			internal System.Double CEnd_Balance_3_Yrs_Ago;
			internal System.Double CEnd_Balance_4_Yrs_Ago;
			internal System.Double CEnd_Balance_5_Yrs_Ago;
			internal System.Double CEnd_Balance_6_Yrs_Ago;
			internal System.Double CEnd_Balance_7_Yrs_Ago;
			internal System.Double CEnd_Balance_8_Yrs_Ago;
			internal System.Double CEnd_Balance_9_Yrs_Ago;
			internal System.Double CEnd_Balance_10_Yrs_Ago;
			internal System.Double CPrior_Year_Adjustment;
			internal System.Double CYTD_Net;
			/// <summary>
			/// The counterpart of YTD_Net_1_Year_Ago, but its name drops the trailing "Ago". The
			/// label in the table follows the same shortened form.
			/// </summary>
			internal System.Double CYTD_Net_1_Year;
			internal System.Double CFuture_Activity_6;
			internal System.Double CFuture_Activity_5;
			internal System.Double CFuture_Activity_4;
			internal System.Double CFuture_Activity_3;
			internal System.Double CFuture_Activity_2;
			internal System.Double CFuture_Activity_1;
			internal System.Double CCurrent_Period_Activity;
			internal System.Double CPrior_1_Activity;
			internal System.Double CPrior_2_Activity;
			internal System.Double CPrior_3_Activity;
			internal System.Double CPrior_4_Activity;
			internal System.Double CPrior_5_Activity;
			internal System.Double CPrior_6_Activity;
			internal System.Double CPrior_7_Activity;
			internal System.Double CPrior_8_Activity;
			internal System.Double CPrior_9_Activity;
			internal System.Double CPrior_10_Activity;
			internal System.Double CPrior_11_Activity;
			internal System.Double CPrior_12_Activity;
			/// <summary>
			/// The counterpart of Year_Ago_Activity_1, with the number moved to the front after the
			/// prefix.
			/// </summary>
			internal System.Double C1_Year_Ago_Activity;
			/// <summary>
			/// The counterpart of Year_1_Period_1_Activity, with "Year" shortened to "Yr".
			/// </summary>
			internal System.Double CYr_1_Period_1_Activity;
			internal System.Double CYr_1_Period_2_Activity;
			internal System.Double CYr_1_Period_3_Activity;
			internal System.Double CYr_1_Period_4_Activity;
			internal System.Double CYr_1_Period_5_Activity;
			internal System.Double CYr_1_Period_6_Activity;
			internal System.Double CYr_1_Period_7_Activity;
			internal System.Double CYr_1_Period_8_Activity;
			internal System.Double CYr_1_Period_9_Activity;
			internal System.Double CYr_1_Period_10_Activity;
			internal System.Double CYr_1_Period_11_Activity;
			internal System.Double CYr_1_Period_12_Activity;
			internal System.Double CYTD_Debits;
			internal System.Double CYTD_Debit_1_Year_Ago;
			internal System.Double CEnd_Debit_1_Year_Ago;
			internal System.Double CFuture_Debit_Activity_6;
			internal System.Double CFuture_Debit_Activity_5;
			internal System.Double CFuture_Debit_Activity_4;
			internal System.Double CFuture_Debit_Activity_3;
			internal System.Double CFuture_Debit_Activity_2;
			internal System.Double CFuture_Debit_Activity_1;
			internal System.Double CDebit_Activity;
			internal System.Double CPrior_1_Debit_Activity;
			internal System.Double CPrior_2_Debit_Activity;
			internal System.Double CPrior_3_Debit_Activity;
			internal System.Double CPrior_4_Debit_Activity;
			internal System.Double CPrior_5_Debit_Activity;
			internal System.Double CPrior_6_Debit_Activity;
			internal System.Double CPrior_7_Debit_Activity;
			internal System.Double CPrior_8_Debit_Activity;
			internal System.Double CPrior_9_Debit_Activity;
			internal System.Double CPrior_10_Debit_Activity;
			internal System.Double CPrior_11_Debit_Activity;
			internal System.Double CPrior_12_Debit_Activity;
			internal System.Double CDebit_1_Year_Ago;
			internal System.Double CDebit_1_Yr_1_Per_Ago;
			internal System.Double CDebit_1_Yr_2_Per_Ago;
			internal System.Double CDebit_1_Yr_3_Per_Ago;
			internal System.Double CDebit_1_Yr_4_Per_Ago;
			internal System.Double CDebit_1_Yr_5_Per_Ago;
			internal System.Double CDebit_1_Yr_6_Per_Ago;
			internal System.Double CDebit_1_Yr_7_Per_Ago;
			internal System.Double CDebit_1_Yr_8_Per_Ago;
			internal System.Double CDebit_1_Yr_9_Per_Ago;
			internal System.Double CDebit_1_Yr_10_Per_Ago;
			internal System.Double CDebit_1_Yr_11_Per_Ago;
			internal System.Double CDebit_1_Yr_12_Per_Ago;
			/// <summary>
			/// A plain string. No setter in this class fills it in automatically when another field
			/// changes.
			/// </summary>
			internal System.String Operator_Stamp;
			/// <summary>
			/// This is the only struct field with no key in PropertyDescriptionMappingDictionary.
			/// Its default is DateTime.MinValue, and nothing here updates it when other properties
			/// are set.
			/// </summary>
			internal System.DateTime DateTimeStamp;
			/// <summary>
			/// Exposed through an override of a base member, so base-class code reading Row_ID sees
			/// this value.
			/// </summary>
			internal System.String Row_ID;
			/// <summary>
			/// Unlike Row_ID, this property is not an override; it is an ordinary property of this
			/// class, holding a string.
			/// </summary>
			internal System.String Row_Version;
		}

		/// <summary>
		/// This must stay a field. An assignment like _data.Account = value changes the struct
		/// stored inside this object, whereas if _data were a property its getter would return a
		/// copy, and the compiler would reject such assignments. Copying the whole struct, as in
		/// var snapshot = _data, gives an independent value that later setter calls leave
		/// untouched.
		/// </summary>
		private GLMAccountData _data;

		/// <summary>
		/// Account
		/// </summary>
		public System.String Account 
		{
			// Returns whatever was last stored, which is null on a new instance. PrimaryKey reads
			// through this getter.
			get { return _data.Account; }
			set 
			{
				// This setter, like every one that follows except Links and Notes, stores the
				// value first and then calls OnPropertyChanged. It never compares against the old
				// value, so assigning the same account twice makes two identical calls.
				_data.Account = value;
				// The string literal is the only thing tying this call to the property. If the
				// property is renamed, this literal, the matching key in
				// PropertyDescriptionMappingDictionary and the PrimaryKey path all have to follow.
				OnPropertyChanged("Account");
			}
		}

		/// <summary>
		/// Account_Title
		/// </summary>
		public System.String Account_Title 
		{
			get { return _data.Account_Title; }
			set 
			{
				// Null is accepted and stored as is, so display code reading Account_Title must
				// handle null.
				_data.Account_Title = value;
				OnPropertyChanged("Account_Title");
			}
		}

		/// <summary>
		/// Account_Type
		/// </summary>
		public System.Int16 Account_Type 
		{
			get { return _data.Account_Type; }
			set 
			{
				// Any short value is accepted. A value such as -1 is stored and passed to
				// OnPropertyChanged just like any other.
				_data.Account_Type = value;
				OnPropertyChanged("Account_Type");
			}
		}

		/// <summary>
		/// Store_Budgets
		/// </summary>
		public System.Boolean Store_Budgets 
		{
			get { return _data.Store_Budgets; }
			set 
			{
				// The flag alone changes; no other property is touched and no other
				// OnPropertyChanged call is made.
				_data.Store_Budgets = value;
				OnPropertyChanged("Store_Budgets");
			}
		}

		/// <summary>
		/// Store_Debit_Activity
		/// </summary>
		public System.Boolean Store_Debit_Activity 
		{
			get { return _data.Store_Debit_Activity; }
			set 
			{
				// Turning this off keeps every Debit amount already stored, and turning it on does
				// not fill them in.
				_data.Store_Debit_Activity = value;
				OnPropertyChanged("Store_Debit_Activity");
			}
		}

		/// <summary>
		/// Control_Account
		/// </summary>
		public System.Boolean Control_Account 
		{
			get { return _data.Control_Account; }
			set 
			{
				// Setting this does not adjust Control_Account_Type, and each makes its own
				// separate OnPropertyChanged call.
				_data.Control_Account = value;
				OnPropertyChanged("Control_Account");
			}
		}

		/// <summary>
		/// Allow_entry_in_GL
		/// </summary>
		public System.Boolean Allow_entry_in_GL 
		{
			get { return _data.Allow_entry_in_GL; }
			set 
			{
				// A single bool store followed by one OnPropertyChanged call; nothing else in the
				// class reads this flag.
				_data.Allow_entry_in_GL = value;
				OnPropertyChanged("Allow_entry_in_GL");
			}
		}

		/// <summary>
		/// Summarize_Activity_Ledger
		/// </summary>
		public System.Boolean Summarize_Activity_Ledger 
		{
			get { return _data.Summarize_Activity_Ledger; }
			set 
			{
				// Independent of all the activity amounts; changing it does not recompute or clear
				// any of them.
				_data.Summarize_Activity_Ledger = value;
				OnPropertyChanged("Summarize_Activity_Ledger");
			}
		}

		/// <summary>
		/// Intercompany_Status
		/// </summary>
		public System.Int16 Intercompany_Status 
		{
			get { return _data.Intercompany_Status; }
			set 
			{
				// Stored as given, with the same Int16 range as the other code fields.
				_data.Intercompany_Status = value;
				OnPropertyChanged("Intercompany_Status");
			}
		}

		/// <summary>
		/// Owners_Account
		/// </summary>
		public System.String Owners_Account 
		{
			get { return _data.Owners_Account; }
			set 
			{
				// No comparison with Account takes place, so a record can name itself here.
				_data.Owners_Account = value;
				OnPropertyChanged("Owners_Account");
			}
		}

		/// <summary>
		/// Control_Account_Type
		/// </summary>
		public System.Int16 Control_Account_Type 
		{
			get { return _data.Control_Account_Type; }
			set 
			{
				// A value written here is not checked against Control_Account.
				_data.Control_Account_Type = value;
				OnPropertyChanged("Control_Account_Type");
			}
		}

		/// <summary>
		/// Warning_Level
		/// </summary>
		public System.Int16 Warning_Level 
		{
			get { return _data.Warning_Level; }
			set 
			{
				// Like the other Int16 codes, zero and negative numbers are stored without
				// complaint.
				_data.Warning_Level = value;
				OnPropertyChanged("Warning_Level");
			}
		}

		/// <summary>
		/// Fiscal_Closing_Percent
		/// </summary>
		public System.Double Fiscal_Closing_Percent 
		{
			get { return _data.Fiscal_Closing_Percent; }
			set 
			{
				// Values such as NaN or infinity are accepted too, since double allows them and
				// nothing filters them out.
				_data.Fiscal_Closing_Percent = value;
				OnPropertyChanged("Fiscal_Closing_Percent");
			}
		}

		/// <summary>
		/// Current_Balance
		/// </summary>
		public System.Double Current_Balance 
		{
			get { return _data.Current_Balance; }
			set 
			{
				// Not computed from any activity field. Setting Prior_1_Activity or YTD_Net, for
				// example, leaves Current_Balance unchanged until it is assigned itself.
				_data.Current_Balance = value;
				OnPropertyChanged("Current_Balance");
			}
		}

		/// <summary>
		/// Future_Balance
		/// </summary>
		public System.Double Future_Balance 
		{
			get { return _data.Future_Balance; }
			set 
			{
				// Stored independently of Current_Balance and of the Future_Activity amounts.
				_data.Future_Balance = value;
				OnPropertyChanged("Future_Balance");
			}
		}

		/// <summary>
		/// Balance_1_Year_Ago
		/// </summary>
		public System.Double Balance_1_Year_Ago 
		{
			get { return _data.Balance_1_Year_Ago; }
			set 
			{
				// Has a different name and field from End_Balance_1_Year_Ago, though the two names
				// are close; check which one is meant before changing either.
				_data.Balance_1_Year_Ago = value;
				OnPropertyChanged("Balance_1_Year_Ago");
			}
		}

		/// <summary>
		/// End_Balance_1_Year_Ago
		/// </summary>
		public System.Double End_Balance_1_Year_Ago 
		{
			get { return _data.End_Balance_1_Year_Ago; }
			set 
			{
				// Each End_Balance_n_Years_Ago property, from 1 to 10, uses this same
				// store-then-call pattern with its own name literal.
				_data.End_Balance_1_Year_Ago = value;
				OnPropertyChanged("End_Balance_1_Year_Ago");
			}
		}

		/// <summary>
		/// End_Balance_2_Years_Ago
		/// </summary>
		public System.Double End_Balance_2_Years_Ago 
		{
			get { return _data.End_Balance_2_Years_Ago; }
			set 
			{
				_data.End_Balance_2_Years_Ago = value;
				OnPropertyChanged("End_Balance_2_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_3_Years_Ago
		/// </summary>
		public System.Double End_Balance_3_Years_Ago 
		{
			get { return _data.End_Balance_3_Years_Ago; }
			set 
			{
				_data.End_Balance_3_Years_Ago = value;
				OnPropertyChanged("End_Balance_3_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_4_Years_Ago
		/// </summary>
		public System.Double End_Balance_4_Years_Ago 
		{
			get { return _data.End_Balance_4_Years_Ago; }
			set 
			{
				_data.End_Balance_4_Years_Ago = value;
				OnPropertyChanged("End_Balance_4_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_5_Years_Ago
		/// </summary>
		public System.Double End_Balance_5_Years_Ago 
		{
			get { return _data.End_Balance_5_Years_Ago; }
			set 
			{
				_data.End_Balance_5_Years_Ago = value;
				OnPropertyChanged("End_Balance_5_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_6_Years_Ago
		/// </summary>
		public System.Double End_Balance_6_Years_Ago 
		{
			get { return _data.End_Balance_6_Years_Ago; }
			set 
			{
				_data.End_Balance_6_Years_Ago = value;
				OnPropertyChanged("End_Balance_6_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_7_Years_Ago
		/// </summary>
		public System.Double End_Balance_7_Years_Ago 
		{
			get { return _data.End_Balance_7_Years_Ago; }
			set 
			{
				_data.End_Balance_7_Years_Ago = value;
				OnPropertyChanged("End_Balance_7_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_8_Years_Ago
		/// </summary>
		public System.Double End_Balance_8_Years_Ago 
		{
			get { return _data.End_Balance_8_Years_Ago; }
			set 
			{
				_data.End_Balance_8_Years_Ago = value;
				OnPropertyChanged("End_Balance_8_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_9_Years_Ago
		/// </summary>
		public System.Double End_Balance_9_Years_Ago 
		{
			get { return _data.End_Balance_9_Years_Ago; }
			set 
			{
				_data.End_Balance_9_Years_Ago = value;
				OnPropertyChanged("End_Balance_9_Years_Ago");
			}
		}

		/// <summary>
		/// End_Balance_10_Years_Ago
		/// </summary>
		public System.Double End_Balance_10_Years_Ago 
		{
			get { return _data.End_Balance_10_Years_Ago; }
			set 
			{
				_data.End_Balance_10_Years_Ago = value;
				// The last of the ten year-end balances. There is no eleventh field, so any data
				// beyond ten years has nowhere to go in this record.
				OnPropertyChanged("End_Balance_10_Years_Ago");
			}
		}

		/// <summary>
		/// Prior_Year_Adjustment
		/// </summary>
		public System.Double Prior_Year_Adjustment 
		{
			get { return _data.Prior_Year_Adjustment; }
			set 
			{
				// A single stored double; it is not applied to any balance by this class.
				_data.Prior_Year_Adjustment = value;
				OnPropertyChanged("Prior_Year_Adjustment");
			}
		}

		/// <summary>
		/// YTD_Net
		/// </summary>
		public System.Double YTD_Net 
		{
			get { return _data.YTD_Net; }
			set 
			{
				// Not a computed total of the period fields: if Prior_1_Activity is 100 and the
				// others are 0, YTD_Net keeps whatever value it was last given.
				_data.YTD_Net = value;
				OnPropertyChanged("YTD_Net");
			}
		}

		/// <summary>
		/// YTD_Net_1_Year_Ago
		/// </summary>
		public System.Double YTD_Net_1_Year_Ago 
		{
			get { return _data.YTD_Net_1_Year_Ago; }
			set 
			{
				// Its C-prefixed counterpart is named CYTD_Net_1_Year, not CYTD_Net_1_Year_Ago.
				_data.YTD_Net_1_Year_Ago = value;
				OnPropertyChanged("YTD_Net_1_Year_Ago");
			}
		}

		/// <summary>
		/// Future_Activity_6
		/// </summary>
		public System.Double Future_Activity_6 
		{
			get { return _data.Future_Activity_6; }
			set 
			{
				// The six Future_Activity properties run from 6 down to 1, matching the struct.
				// Their order has no effect at run time.
				_data.Future_Activity_6 = value;
				OnPropertyChanged("Future_Activity_6");
			}
		}

		/// <summary>
		/// Future_Activity_5
		/// </summary>
		public System.Double Future_Activity_5 
		{
			get { return _data.Future_Activity_5; }
			set 
			{
				_data.Future_Activity_5 = value;
				OnPropertyChanged("Future_Activity_5");
			}
		}

		/// <summary>
		/// Future_Activity_4
		/// </summary>
		public System.Double Future_Activity_4 
		{
			get { return _data.Future_Activity_4; }
			set 
			{
				_data.Future_Activity_4 = value;
				OnPropertyChanged("Future_Activity_4");
			}
		}

		/// <summary>
		/// Future_Activity_3
		/// </summary>
		public System.Double Future_Activity_3 
		{
			get { return _data.Future_Activity_3; }
			set 
			{
				_data.Future_Activity_3 = value;
				OnPropertyChanged("Future_Activity_3");
			}
		}

		/// <summary>
		/// Future_Activity_2
		/// </summary>
		public System.Double Future_Activity_2 
		{
			get { return _data.Future_Activity_2; }
			set 
			{
				_data.Future_Activity_2 = value;
				OnPropertyChanged("Future_Activity_2");
			}
		}

		/// <summary>
		/// Future_Activity_1
		/// </summary>
		public System.Double Future_Activity_1 
		{
			get { return _data.Future_Activity_1; }
			set 
			{
				_data.Future_Activity_1 = value;
				OnPropertyChanged("Future_Activity_1");
			}
		}

		/// <summary>
		/// Current_Period_Activity
		/// </summary>
		public System.Double Current_Period_Activity 
		{
			get { return _data.Current_Period_Activity; }
			set 
			{
				// Stored independently of the Prior and Future activity fields; nothing shifts
				// values into or out of it.
				_data.Current_Period_Activity = value;
				OnPropertyChanged("Current_Period_Activity");
			}
		}

		/// <summary>
		/// Prior_1_Activity
		/// </summary>
		public System.Double Prior_1_Activity 
		{
			get { return _data.Prior_1_Activity; }
			set 
			{
				// The Prior_n_Activity properties share one pattern. Moving values from Prior_1 to
				// Prior_2 and so on would take twelve separate assignments, each with its own
				// OnPropertyChanged call.
				_data.Prior_1_Activity = value;
				OnPropertyChanged("Prior_1_Activity");
			}
		}

		/// <summary>
		/// Prior_2_Activity
		/// </summary>
		public System.Double Prior_2_Activity 
		{
			get { return _data.Prior_2_Activity; }
			set 
			{
				_data.Prior_2_Activity = value;
				OnPropertyChanged("Prior_2_Activity");
			}
		}

		/// <summary>
		/// Prior_3_Activity
		/// </summary>
		public System.Double Prior_3_Activity 
		{
			get { return _data.Prior_3_Activity; }
			set 
			{
				_data.Prior_3_Activity = value;
				OnPropertyChanged("Prior_3_Activity");
			}
		}

		/// <summary>
		/// Prior_4_Activity
		/// </summary>
		public System.Double Prior_4_Activity 
		{
			get { return _data.Prior_4_Activity; }
			set 
			{
				_data.Prior_4_Activity = value;
				OnPropertyChanged("Prior_4_Activity");
			}
		}

		/// <summary>
		/// Prior_5_Activity
		/// </summary>
		public System.Double Prior_5_Activity 
		{
			get { return _data.Prior_5_Activity; }
			set 
			{
				_data.Prior_5_Activity = value;
				OnPropertyChanged("Prior_5_Activity");
			}
		}

		/// <summary>
		/// Prior_6_Activity
		/// </summary>
		public System.Double Prior_6_Activity 
		{
			get { return _data.Prior_6_Activity; }
			set 
			{
				_data.Prior_6_Activity = value;
				OnPropertyChanged("Prior_6_Activity");
			}
		}

		/// <summary>
		/// Prior_7_Activity
		/// </summary>
		public System.Double Prior_7_Activity 
		{
			get { return _data.Prior_7_Activity; }
			set 
			{
				_data.Prior_7_Activity = value;
				OnPropertyChanged("Prior_7_Activity");
			}
		}

		/// <summary>
		/// Prior_8_Activity
		/// </summary>
		public System.Double Prior_8_Activity 
		{
			get { return _data.Prior_8_Activity; }
			set 
			{
				_data.Prior_8_Activity = value;
				OnPropertyChanged("Prior_8_Activity");
			}
		}

		/// <summary>
		/// Prior_9_Activity
		/// </summary>
		public System.Double Prior_9_Activity 
		{
			get { return _data.Prior_9_Activity; }
			set 
			{
				_data.Prior_9_Activity = value;
				OnPropertyChanged("Prior_9_Activity");
			}
		}

		/// <summary>
		/// Prior_10_Activity
		/// </summary>
		public System.Double Prior_10_Activity 
		{
			get { return _data.Prior_10_Activity; }
			set 
			{
				_data.Prior_10_Activity = value;
				OnPropertyChanged("Prior_10_Activity");
			}
		}

		/// <summary>
		/// Prior_11_Activity
		/// </summary>
		public System.Double Prior_11_Activity 
		{
			get { return _data.Prior_11_Activity; }
			set 
			{
				_data.Prior_11_Activity = value;
				OnPropertyChanged("Prior_11_Activity");
			}
		}

		/// <summary>
		/// Prior_12_Activity
		/// </summary>
		public System.Double Prior_12_Activity 
		{
			get { return _data.Prior_12_Activity; }
			set 
			{
				_data.Prior_12_Activity = value;
				// The last Prior activity property. The series stops at twelve.
				OnPropertyChanged("Prior_12_Activity");
			}
		}

		/// <summary>
		/// Year_Ago_Activity_1
		/// </summary>
		public System.Double Year_Ago_Activity_1 
		{
			get { return _data.Year_Ago_Activity_1; }
			set 
			{
				// Its label in the table reads "1 Year Ago Activity", so code that rebuilds labels
				// by replacing underscores would produce different text from
				// GetHumanReadableDescription for this name.
				_data.Year_Ago_Activity_1 = value;
				OnPropertyChanged("Year_Ago_Activity_1");
			}
		}

		/// <summary>
		/// Year_1_Period_1_Activity
		/// </summary>
		public System.Double Year_1_Period_1_Activity 
		{
			get { return _data.Year_1_Period_1_Activity; }
			set 
			{
				// Year_1_Period_1 to Year_1_Period_12 each keep a separate value; none is derived
				// from the Prior_n_Activity block.
				_data.Year_1_Period_1_Activity = value;
				OnPropertyChanged("Year_1_Period_1_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_2_Activity
		/// </summary>
		public System.Double Year_1_Period_2_Activity 
		{
			get { return _data.Year_1_Period_2_Activity; }
			set 
			{
				_data.Year_1_Period_2_Activity = value;
				OnPropertyChanged("Year_1_Period_2_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_3_Activity
		/// </summary>
		public System.Double Year_1_Period_3_Activity 
		{
			get { return _data.Year_1_Period_3_Activity; }
			set 
			{
				_data.Year_1_Period_3_Activity = value;
				OnPropertyChanged("Year_1_Period_3_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_4_Activity
		/// </summary>
		public System.Double Year_1_Period_4_Activity 
		{
			get { return _data.Year_1_Period_4_Activity; }
			set 
			{
				_data.Year_1_Period_4_Activity = value;
				OnPropertyChanged("Year_1_Period_4_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_5_Activity
		/// </summary>
		public System.Double Year_1_Period_5_Activity 
		{
			get { return _data.Year_1_Period_5_Activity; }
			set 
			{
				_data.Year_1_Period_5_Activity = value;
				OnPropertyChanged("Year_1_Period_5_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_6_Activity
		/// </summary>
		public System.Double Year_1_Period_6_Activity 
		{
			get { return _data.Year_1_Period_6_Activity; }
			set 
			{
				_data.Year_1_Period_6_Activity = value;
				OnPropertyChanged("Year_1_Period_6_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_7_Activity
		/// </summary>
		public System.Double Year_1_Period_7_Activity 
		{
			get { return _data.Year_1_Period_7_Activity; }
			set 
			{
				_data.Year_1_Period_7_Activity = value;
				OnPropertyChanged("Year_1_Period_7_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_8_Activity
		/// </summary>
		public System.Double Year_1_Period_8_Activity 
		{
			get { return _data.Year_1_Period_8_Activity; }
			set 
			{
				_data.Year_1_Period_8_Activity = value;
				OnPropertyChanged("Year_1_Period_8_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_9_Activity
		/// </summary>
		public System.Double Year_1_Period_9_Activity 
		{
			get { return _data.Year_1_Period_9_Activity; }
			set 
			{
				_data.Year_1_Period_9_Activity = value;
				OnPropertyChanged("Year_1_Period_9_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_10_Activity
		/// </summary>
		public System.Double Year_1_Period_10_Activity 
		{
			get { return _data.Year_1_Period_10_Activity; }
			set 
			{
				_data.Year_1_Period_10_Activity = value;
				OnPropertyChanged("Year_1_Period_10_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_11_Activity
		/// </summary>
		public System.Double Year_1_Period_11_Activity 
		{
			get { return _data.Year_1_Period_11_Activity; }
			set 
			{
				_data.Year_1_Period_11_Activity = value;
				OnPropertyChanged("Year_1_Period_11_Activity");
			}
		}

		/// <summary>
		/// Year_1_Period_12_Activity
		/// </summary>
		public System.Double Year_1_Period_12_Activity 
		{
			get { return _data.Year_1_Period_12_Activity; }
			set 
			{
				_data.Year_1_Period_12_Activity = value;
				OnPropertyChanged("Year_1_Period_12_Activity");
			}
		}

		/// <summary>
		/// YTD_Debits
		/// </summary>
		public System.Double YTD_Debits 
		{
			get { return _data.YTD_Debits; }
			set 
			{
				// Held apart from YTD_Net and from the Debit_Activity fields; writing it touches
				// only this field.
				_data.YTD_Debits = value;
				OnPropertyChanged("YTD_Debits");
			}
		}

		/// <summary>
		/// YTD_Debit_1_Year_Ago
		/// </summary>
		public System.Double YTD_Debit_1_Year_Ago 
		{
			get { return _data.YTD_Debit_1_Year_Ago; }
			set 
			{
				// A different field from End_Debit_1_Year_Ago on the next property, despite the
				// similar name.
				_data.YTD_Debit_1_Year_Ago = value;
				OnPropertyChanged("YTD_Debit_1_Year_Ago");
			}
		}

		/// <summary>
		/// End_Debit_1_Year_Ago
		/// </summary>
		public System.Double End_Debit_1_Year_Ago 
		{
			get { return _data.End_Debit_1_Year_Ago; }
			set 
			{
				_data.End_Debit_1_Year_Ago = value;
				OnPropertyChanged("End_Debit_1_Year_Ago");
			}
		}

		/// <summary>
		/// Future_Debit_Activity_6
		/// </summary>
		public System.Double Future_Debit_Activity_6 
		{
			get { return _data.Future_Debit_Activity_6; }
			set 
			{
				// The Future_Debit properties mirror the Future_Activity ones, with the same
				// descending order and the same pattern.
				_data.Future_Debit_Activity_6 = value;
				OnPropertyChanged("Future_Debit_Activity_6");
			}
		}

		/// <summary>
		/// Future_Debit_Activity_5
		/// </summary>
		public System.Double Future_Debit_Activity_5 
		{
			get { return _data.Future_Debit_Activity_5; }
			set 
			{
				_data.Future_Debit_Activity_5 = value;
				OnPropertyChanged("Future_Debit_Activity_5");
			}
		}

		/// <summary>
		/// Future_Debit_Activity_4
		/// </summary>
		public System.Double Future_Debit_Activity_4 
		{
			get { return _data.Future_Debit_Activity_4; }
			set 
			{
				_data.Future_Debit_Activity_4 = value;
				OnPropertyChanged("Future_Debit_Activity_4");
			}
		}

		/// <summary>
		/// Future_Debit_Activity_3
		/// </summary>
		public System.Double Future_Debit_Activity_3 
		{
			get { return _data.Future_Debit_Activity_3; }
			set 
			{
				_data.Future_Debit_Activity_3 = value;
				OnPropertyChanged("Future_Debit_Activity_3");
			}
		}

		/// <summary>
		/// Future_Debit_Activity_2
		/// </summary>
		public System.Double Future_Debit_Activity_2 
		{
			get { return _data.Future_Debit_Activity_2; }
			set 
			{
				_data.Future_Debit_Activity_2 = value;
				OnPropertyChanged("Future_Debit_Activity_2");
			}
		}

		/// <summary>
		/// Future_Debit_Activity_1
		/// </summary>
		public System.Double Future_Debit_Activity_1 
		{
			get { return _data.Future_Debit_Activity_1; }
			set 
			{
				_data.Future_Debit_Activity_1 = value;
				OnPropertyChanged("Future_Debit_Activity_1");
			}
		}

		/// <summary>
		/// Debit_Activity
		/// </summary>
		public System.Double Debit_Activity 
		{
			get { return _data.Debit_Activity; }
			set 
			{
				// Stored separately from Current_Period_Activity; neither updates the other.
				_data.Debit_Activity = value;
				OnPropertyChanged("Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_1_Debit_Activity
		/// </summary>
		public System.Double Prior_1_Debit_Activity 
		{
			get { return _data.Prior_1_Debit_Activity; }
			set 
			{
				// The twelve Prior_n_Debit_Activity properties follow the Prior_n_Activity layout
				// one for one.
				_data.Prior_1_Debit_Activity = value;
				OnPropertyChanged("Prior_1_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_2_Debit_Activity
		/// </summary>
		public System.Double Prior_2_Debit_Activity 
		{
			get { return _data.Prior_2_Debit_Activity; }
			set 
			{
				_data.Prior_2_Debit_Activity = value;
				OnPropertyChanged("Prior_2_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_3_Debit_Activity
		/// </summary>
		public System.Double Prior_3_Debit_Activity 
		{
			get { return _data.Prior_3_Debit_Activity; }
			set 
			{
				_data.Prior_3_Debit_Activity = value;
				OnPropertyChanged("Prior_3_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_4_Debit_Activity
		/// </summary>
		public System.Double Prior_4_Debit_Activity 
		{
			get { return _data.Prior_4_Debit_Activity; }
			set 
			{
				_data.Prior_4_Debit_Activity = value;
				OnPropertyChanged("Prior_4_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_5_Debit_Activity
		/// </summary>
		public System.Double Prior_5_Debit_Activity 
		{
			get { return _data.Prior_5_Debit_Activity; }
			set 
			{
				_data.Prior_5_Debit_Activity = value;
				OnPropertyChanged("Prior_5_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_6_Debit_Activity
		/// </summary>
		public System.Double Prior_6_Debit_Activity 
		{
			get { return _data.Prior_6_Debit_Activity; }
			set 
			{
				_data.Prior_6_Debit_Activity = value;
				OnPropertyChanged("Prior_6_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_7_Debit_Activity
		/// </summary>
		public System.Double Prior_7_Debit_Activity 
		{
			get { return _data.Prior_7_Debit_Activity; }
			set 
			{
				_data.Prior_7_Debit_Activity = value;
				OnPropertyChanged("Prior_7_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_8_Debit_Activity
		/// </summary>
		public System.Double Prior_8_Debit_Activity 
		{
			get { return _data.Prior_8_Debit_Activity; }
			set 
			{
				_data.Prior_8_Debit_Activity = value;
				OnPropertyChanged("Prior_8_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_9_Debit_Activity
		/// </summary>
		public System.Double Prior_9_Debit_Activity 
		{
			get { return _data.Prior_9_Debit_Activity; }
			set 
			{
				_data.Prior_9_Debit_Activity = value;
				OnPropertyChanged("Prior_9_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_10_Debit_Activity
		/// </summary>
		public System.Double Prior_10_Debit_Activity 
		{
			get { return _data.Prior_10_Debit_Activity; }
			set 
			{
				_data.Prior_10_Debit_Activity = value;
				OnPropertyChanged("Prior_10_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_11_Debit_Activity
		/// </summary>
		public System.Double Prior_11_Debit_Activity 
		{
			get { return _data.Prior_11_Debit_Activity; }
			set 
			{
				_data.Prior_11_Debit_Activity = value;
				OnPropertyChanged("Prior_11_Debit_Activity");
			}
		}

		/// <summary>
		/// Prior_12_Debit_Activity
		/// </summary>
		public System.Double Prior_12_Debit_Activity 
		{
			get { return _data.Prior_12_Debit_Activity; }
			set 
			{
				_data.Prior_12_Debit_Activity = value;
				OnPropertyChanged("Prior_12_Debit_Activity");
			}
		}

		/// <summary>
		/// Debit_1_Year_Ago
		/// </summary>
		public System.Double Debit_1_Year_Ago 
		{
			get { return _data.Debit_1_Year_Ago; }
			set 
			{
				// A single year value, distinct from the twelve per-period Debit_1_Yr_n_Per_Ago
				// fields that follow.
				_data.Debit_1_Year_Ago = value;
				OnPropertyChanged("Debit_1_Year_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_1_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_1_Per_Ago 
		{
			get { return _data.Debit_1_Yr_1_Per_Ago; }
			set 
			{
				// Debit_1_Yr_1_Per_Ago through Debit_1_Yr_12_Per_Ago end the unprefixed block.
				// Each has a C-prefixed counterpart in the same position.
				_data.Debit_1_Yr_1_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_1_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_2_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_2_Per_Ago 
		{
			get { return _data.Debit_1_Yr_2_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_2_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_2_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_3_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_3_Per_Ago 
		{
			get { return _data.Debit_1_Yr_3_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_3_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_3_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_4_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_4_Per_Ago 
		{
			get { return _data.Debit_1_Yr_4_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_4_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_4_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_5_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_5_Per_Ago 
		{
			get { return _data.Debit_1_Yr_5_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_5_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_5_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_6_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_6_Per_Ago 
		{
			get { return _data.Debit_1_Yr_6_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_6_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_6_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_7_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_7_Per_Ago 
		{
			get { return _data.Debit_1_Yr_7_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_7_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_7_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_8_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_8_Per_Ago 
		{
			get { return _data.Debit_1_Yr_8_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_8_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_8_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_9_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_9_Per_Ago 
		{
			get { return _data.Debit_1_Yr_9_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_9_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_9_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_10_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_10_Per_Ago 
		{
			get { return _data.Debit_1_Yr_10_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_10_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_10_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_11_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_11_Per_Ago 
		{
			get { return _data.Debit_1_Yr_11_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_11_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_11_Per_Ago");
			}
		}

		/// <summary>
		/// Debit_1_Yr_12_Per_Ago
		/// </summary>
		public System.Double Debit_1_Yr_12_Per_Ago 
		{
			get { return _data.Debit_1_Yr_12_Per_Ago; }
			set 
			{
				_data.Debit_1_Yr_12_Per_Ago = value;
				OnPropertyChanged("Debit_1_Yr_12_Per_Ago");
			}
		}

		/// <summary>
		/// CCurrent_Balance
		/// </summary>
		public System.Double CCurrent_Balance 
		{
			get { return _data.CCurrent_Balance; }
			set 
			{
				// Its unprefixed pair is Current_Balance, but setting one never updates the other;
				// the two blocks are assigned separately.
				_data.CCurrent_Balance = value;
				OnPropertyChanged("CCurrent_Balance");
			}
		}

		/// <summary>
		/// CFuture_Balance
		/// </summary>
		public System.Double CFuture_Balance 
		{
			get { return _data.CFuture_Balance; }
			set 
			{
				_data.CFuture_Balance = value;
				OnPropertyChanged("CFuture_Balance");
			}
		}

		/// <summary>
		/// CBalance_1_Year_Ago
		/// </summary>
		public System.Double CBalance_1_Year_Ago 
		{
			get { return _data.CBalance_1_Year_Ago; }
			set 
			{
				_data.CBalance_1_Year_Ago = value;
				OnPropertyChanged("CBalance_1_Year_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_1_Yr_Ago
		/// </summary>
		public System.Double CEnd_Balance_1_Yr_Ago 
		{
			get { return _data.CEnd_Balance_1_Yr_Ago; }
			set 
			{
				// The label in the table is "CEnd Balance 1 Yr Ago", taken from this shortened
				// name rather than from End_Balance_1_Year_Ago.
				_data.CEnd_Balance_1_Yr_Ago = value;
				OnPropertyChanged("CEnd_Balance_1_Yr_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_2_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_2_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_2_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_2_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_2_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_3_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_3_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_3_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_3_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_3_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_4_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_4_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_4_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_4_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_4_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_5_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_5_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_5_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_5_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_5_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_6_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_6_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_6_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_6_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_6_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_7_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_7_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_7_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_7_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_7_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_8_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_8_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_8_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_8_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_8_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_9_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_9_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_9_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_9_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_9_Yrs_Ago");
			}
		}

		/// <summary>
		/// CEnd_Balance_10_Yrs_Ago
		/// </summary>
		public System.Double CEnd_Balance_10_Yrs_Ago 
		{
			get { return _data.CEnd_Balance_10_Yrs_Ago; }
			set 
			{
				_data.CEnd_Balance_10_Yrs_Ago = value;
				OnPropertyChanged("CEnd_Balance_10_Yrs_Ago");
			}
		}

		/// <summary>
		/// CPrior_Year_Adjustment
		/// </summary>
		public System.Double CPrior_Year_Adjustment 
		{
			get { return _data.CPrior_Year_Adjustment; }
			set 
			{
				// Paired with Prior_Year_Adjustment, and stored just as independently.
				_data.CPrior_Year_Adjustment = value;
				OnPropertyChanged("CPrior_Year_Adjustment");
			}
		}

		/// <summary>
		/// CYTD_Net
		/// </summary>
		public System.Double CYTD_Net 
		{
			get { return _data.CYTD_Net; }
			set 
			{
				_data.CYTD_Net = value;
				OnPropertyChanged("CYTD_Net");
			}
		}

		/// <summary>
		/// CYTD_Net_1_Year
		/// </summary>
		public System.Double CYTD_Net_1_Year 
		{
			get { return _data.CYTD_Net_1_Year; }
			set 
			{
				// A lookup for "CYTD_Net_1_Year_Ago" misses, because that name does not exist
				// here; GetHumanReadableDescription would return null for it.
				_data.CYTD_Net_1_Year = value;
				OnPropertyChanged("CYTD_Net_1_Year");
			}
		}

		/// <summary>
		/// CFuture_Activity_6
		/// </summary>
		public System.Double CFuture_Activity_6 
		{
			get { return _data.CFuture_Activity_6; }
			set 
			{
				// The C-prefixed Future_Activity properties also run from 6 down to 1.
				_data.CFuture_Activity_6 = value;
				OnPropertyChanged("CFuture_Activity_6");
			}
		}

		/// <summary>
		/// CFuture_Activity_5
		/// </summary>
		public System.Double CFuture_Activity_5 
		{
			get { return _data.CFuture_Activity_5; }
			set 
			{
				_data.CFuture_Activity_5 = value;
				OnPropertyChanged("CFuture_Activity_5");
			}
		}

		/// <summary>
		/// CFuture_Activity_4
		/// </summary>
		public System.Double CFuture_Activity_4 
		{
			get { return _data.CFuture_Activity_4; }
			set 
			{
				_data.CFuture_Activity_4 = value;
				OnPropertyChanged("CFuture_Activity_4");
			}
		}

		/// <summary>
		/// CFuture_Activity_3
		/// </summary>
		public System.Double CFuture_Activity_3 
		{
			get { return _data.CFuture_Activity_3; }
			set 
			{
				_data.CFuture_Activity_3 = value;
				OnPropertyChanged("CFuture_Activity_3");
			}
		}

		/// <summary>
		/// CFuture_Activity_2
		/// </summary>
		public System.Double CFuture_Activity_2 
		{
			get { return _data.CFuture_Activity_2; }
			set 
			{
				_data.CFuture_Activity_2 = value;
				OnPropertyChanged("CFuture_Activity_2");
			}
		}

		/// <summary>
		/// CFuture_Activity_1
		/// </summary>
		public System.Double CFuture_Activity_1 
		{
			get { return _data.CFuture_Activity_1; }
			set 
			{
				_data.CFuture_Activity_1 = value;
				OnPropertyChanged("CFuture_Activity_1");
			}
		}

		/// <summary>
		/// CCurrent_Period_Activity
		/// </summary>
		public System.Double CCurrent_Period_Activity 
		{
			get { return _data.CCurrent_Period_Activity; }
			set 
			{
				_data.CCurrent_Period_Activity = value;
				OnPropertyChanged("CCurrent_Period_Activity");
			}
		}

		/// <summary>
		/// CPrior_1_Activity
		/// </summary>
		public System.Double CPrior_1_Activity 
		{
			get { return _data.CPrior_1_Activity; }
			set 
			{
				// The C-prefixed Prior activity properties mirror Prior_1_Activity to
				// Prior_12_Activity in order.
				_data.CPrior_1_Activity = value;
				OnPropertyChanged("CPrior_1_Activity");
			}
		}

		/// <summary>
		/// CPrior_2_Activity
		/// </summary>
		public System.Double CPrior_2_Activity 
		{
			get { return _data.CPrior_2_Activity; }
			set 
			{
				_data.CPrior_2_Activity = value;
				OnPropertyChanged("CPrior_2_Activity");
			}
		}

		/// <summary>
		/// CPrior_3_Activity
		/// </summary>
		public System.Double CPrior_3_Activity 
		{
			get { return _data.CPrior_3_Activity; }
			set 
			{
				_data.CPrior_3_Activity = value;
				OnPropertyChanged("CPrior_3_Activity");
			}
		}

		/// <summary>
		/// CPrior_4_Activity
		/// </summary>
		public System.Double CPrior_4_Activity 
		{
			get { return _data.CPrior_4_Activity; }
			set 
			{
				_data.CPrior_4_Activity = value;
				OnPropertyChanged("CPrior_4_Activity");
			}
		}

		/// <summary>
		/// CPrior_5_Activity
		/// </summary>
		public System.Double CPrior_5_Activity 
		{
			get { return _data.CPrior_5_Activity; }
			set 
			{
				_data.CPrior_5_Activity = value;
				OnPropertyChanged("CPrior_5_Activity");
			}
		}

		/// <summary>
		/// CPrior_6_Activity
		/// </summary>
		public System.Double CPrior_6_Activity 
		{
			get { return _data.CPrior_6_Activity; }
			set 
			{
				_data.CPrior_6_Activity = value;
				OnPropertyChanged("CPrior_6_Activity");
			}
		}

		/// <summary>
		/// CPrior_7_Activity
		/// </summary>
		public System.Double CPrior_7_Activity 
		{
			get { return _data.CPrior_7_Activity; }
			set 
			{
				_data.CPrior_7_Activity = value;
				OnPropertyChanged("CPrior_7_Activity");
			}
		}

		/// <summary>
		/// CPrior_8_Activity
		/// </summary>
		public System.Double CPrior_8_Activity 
		{
			get { return _data.CPrior_8_Activity; }
			set 
			{
				_data.CPrior_8_Activity = value;
				OnPropertyChanged("CPrior_8_Activity");
			}
		}

		/// <summary>
		/// CPrior_9_Activity
		/// </summary>
		public System.Double CPrior_9_Activity 
		{
			get { return _data.CPrior_9_Activity; }
			set 
			{
				_data.CPrior_9_Activity = value;
				OnPropertyChanged("CPrior_9_Activity");
			}
		}

		/// <summary>
		/// CPrior_10_Activity
		/// </summary>
		public System.Double CPrior_10_Activity 
		{
			get { return _data.CPrior_10_Activity; }
			set 
			{
				_data.CPrior_10_Activity = value;
				OnPropertyChanged("CPrior_10_Activity");
			}
		}

		/// <summary>
		/// CPrior_11_Activity
		/// </summary>
		public System.Double CPrior_11_Activity 
		{
			get { return _data.CPrior_11_Activity; }
			set 
			{
				_data.CPrior_11_Activity = value;
				OnPropertyChanged("CPrior_11_Activity");
			}
		}

		/// <summary>
		/// CPrior_12_Activity
		/// </summary>
		public System.Double CPrior_12_Activity 
		{
			get { return _data.CPrior_12_Activity; }
			set 
			{
				_data.CPrior_12_Activity = value;
				OnPropertyChanged("CPrior_12_Activity");
			}
		}

		/// <summary>
		/// C1_Year_Ago_Activity
		/// </summary>
		public System.Double C1_Year_Ago_Activity 
		{
			get { return _data.C1_Year_Ago_Activity; }
			set 
			{
				// Pairs with Year_Ago_Activity_1. Its label, "C1 Year Ago Activity", follows this
				// field's own word order.
				_data.C1_Year_Ago_Activity = value;
				OnPropertyChanged("C1_Year_Ago_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_1_Activity
		/// </summary>
		public System.Double CYr_1_Period_1_Activity 
		{
			get { return _data.CYr_1_Period_1_Activity; }
			set 
			{
				// Matches Year_1_Period_1_Activity in position; the C-prefixed period series also
				// runs from 1 to 12.
				_data.CYr_1_Period_1_Activity = value;
				OnPropertyChanged("CYr_1_Period_1_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_2_Activity
		/// </summary>
		public System.Double CYr_1_Period_2_Activity 
		{
			get { return _data.CYr_1_Period_2_Activity; }
			set 
			{
				_data.CYr_1_Period_2_Activity = value;
				OnPropertyChanged("CYr_1_Period_2_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_3_Activity
		/// </summary>
		public System.Double CYr_1_Period_3_Activity 
		{
			get { return _data.CYr_1_Period_3_Activity; }
			set 
			{
				_data.CYr_1_Period_3_Activity = value;
				OnPropertyChanged("CYr_1_Period_3_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_4_Activity
		/// </summary>
		public System.Double CYr_1_Period_4_Activity 
		{
			get { return _data.CYr_1_Period_4_Activity; }
			set 
			{
				_data.CYr_1_Period_4_Activity = value;
				OnPropertyChanged("CYr_1_Period_4_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_5_Activity
		/// </summary>
		public System.Double CYr_1_Period_5_Activity 
		{
			get { return _data.CYr_1_Period_5_Activity; }
			set 
			{
				_data.CYr_1_Period_5_Activity = value;
				OnPropertyChanged("CYr_1_Period_5_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_6_Activity
		/// </summary>
		public System.Double CYr_1_Period_6_Activity 
		{
			get { return _data.CYr_1_Period_6_Activity; }
			set 
			{
				_data.CYr_1_Period_6_Activity = value;
				OnPropertyChanged("CYr_1_Period_6_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_7_Activity
		/// </summary>
		public System.Double CYr_1_Period_7_Activity 
		{
			get { return _data.CYr_1_Period_7_Activity; }
			set 
			{
				_data.CYr_1_Period_7_Activity = value;
				OnPropertyChanged("CYr_1_Period_7_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_8_Activity
		/// </summary>
		public System.Double CYr_1_Period_8_Activity 
		{
			get { return _data.CYr_1_Period_8_Activity; }
			set 
			{
				_data.CYr_1_Period_8_Activity = value;
				OnPropertyChanged("CYr_1_Period_8_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_9_Activity
		/// </summary>
		public System.Double CYr_1_Period_9_Activity 
		{
			get { return _data.CYr_1_Period_9_Activity; }
			set 
			{
				_data.CYr_1_Period_9_Activity = value;
				OnPropertyChanged("CYr_1_Period_9_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_10_Activity
		/// </summary>
		public System.Double CYr_1_Period_10_Activity 
		{
			get { return _data.CYr_1_Period_10_Activity; }
			set 
			{
				_data.CYr_1_Period_10_Activity = value;
				OnPropertyChanged("CYr_1_Period_10_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_11_Activity
		/// </summary>
		public System.Double CYr_1_Period_11_Activity 
		{
			get { return _data.CYr_1_Period_11_Activity; }
			set 
			{
				_data.CYr_1_Period_11_Activity = value;
				OnPropertyChanged("CYr_1_Period_11_Activity");
			}
		}

		/// <summary>
		/// CYr_1_Period_12_Activity
		/// </summary>
		public System.Double CYr_1_Period_12_Activity 
		{
			get { return _data.CYr_1_Period_12_Activity; }
			set 
			{
				_data.CYr_1_Period_12_Activity = value;
				OnPropertyChanged("CYr_1_Period_12_Activity");
			}
		}

		/// <summary>
		/// CYTD_Debits
		/// </summary>
		public System.Double CYTD_Debits 
		{
			get { return _data.CYTD_Debits; }
			set 
			{
				// Pairs with YTD_Debits. As with every C-prefixed property, it has its own
				// OnPropertyChanged name literal.
				_data.CYTD_Debits = value;
				OnPropertyChanged("CYTD_Debits");
			}
		}

		/// <summary>
		/// CYTD_Debit_1_Year_Ago
		/// </summary>
		public System.Double CYTD_Debit_1_Year_Ago 
		{
			get { return _data.CYTD_Debit_1_Year_Ago; }
			set 
			{
				_data.CYTD_Debit_1_Year_Ago = value;
				OnPropertyChanged("CYTD_Debit_1_Year_Ago");
			}
		}

		/// <summary>
		/// CEnd_Debit_1_Year_Ago
		/// </summary>
		public System.Double CEnd_Debit_1_Year_Ago 
		{
			get { return _data.CEnd_Debit_1_Year_Ago; }
			set 
			{
				_data.CEnd_Debit_1_Year_Ago = value;
				OnPropertyChanged("CEnd_Debit_1_Year_Ago");
			}
		}

		/// <summary>
		/// CFuture_Debit_Activity_6
		/// </summary>
		public System.Double CFuture_Debit_Activity_6 
		{
			get { return _data.CFuture_Debit_Activity_6; }
			set 
			{
				_data.CFuture_Debit_Activity_6 = value;
				OnPropertyChanged("CFuture_Debit_Activity_6");
			}
		}

		/// <summary>
		/// CFuture_Debit_Activity_5
		/// </summary>
		public System.Double CFuture_Debit_Activity_5 
		{
			get { return _data.CFuture_Debit_Activity_5; }
			set 
			{
				_data.CFuture_Debit_Activity_5 = value;
				OnPropertyChanged("CFuture_Debit_Activity_5");
			}
		}

		/// <summary>
		/// CFuture_Debit_Activity_4
		/// </summary>
		public System.Double CFuture_Debit_Activity_4 
		{
			get { return _data.CFuture_Debit_Activity_4; }
			set 
			{
				_data.CFuture_Debit_Activity_4 = value;
				OnPropertyChanged("CFuture_Debit_Activity_4");
			}
		}

		/// <summary>
		/// CFuture_Debit_Activity_3
		/// </summary>
		public System.Double CFuture_Debit_Activity_3 
		{
			get { return _data.CFuture_Debit_Activity_3; }
			set 
			{
				_data.CFuture_Debit_Activity_3 = value;
				OnPropertyChanged("CFuture_Debit_Activity_3");
			}
		}

		/// <summary>
		/// CFuture_Debit_Activity_2
		/// </summary>
		public System.Double CFuture_Debit_Activity_2 
		{
			get { return _data.CFuture_Debit_Activity_2; }
			set 
			{
				_data.CFuture_Debit_Activity_2 = value;
				OnPropertyChanged("CFuture_Debit_Activity_2");
			}
		}

		/// <summary>
		/// CFuture_Debit_Activity_1
		/// </summary>
		public System.Double CFuture_Debit_Activity_1 
		{
			get { return _data.CFuture_Debit_Activity_1; }
			set 
			{
				_data.CFuture_Debit_Activity_1 = value;
				OnPropertyChanged("CFuture_Debit_Activity_1");
			}
		}

		/// <summary>
		/// CDebit_Activity
		/// </summary>
		public System.Double CDebit_Activity 
		{
			get { return _data.CDebit_Activity; }
			set 
			{
				// Pairs with Debit_Activity and is stored just as independently.
				_data.CDebit_Activity = value;
				OnPropertyChanged("CDebit_Activity");
			}
		}

		/// <summary>
		/// CPrior_1_Debit_Activity
		/// </summary>
		public System.Double CPrior_1_Debit_Activity 
		{
			get { return _data.CPrior_1_Debit_Activity; }
			set 
			{
				_data.CPrior_1_Debit_Activity = value;
				OnPropertyChanged("CPrior_1_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_2_Debit_Activity
		/// </summary>
		public System.Double CPrior_2_Debit_Activity 
		{
			get { return _data.CPrior_2_Debit_Activity; }
			set 
			{
				_data.CPrior_2_Debit_Activity = value;
				OnPropertyChanged("CPrior_2_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_3_Debit_Activity
		/// </summary>
		public System.Double CPrior_3_Debit_Activity 
		{
			get { return _data.CPrior_3_Debit_Activity; }
			set 
			{
				_data.CPrior_3_Debit_Activity = value;
				OnPropertyChanged("CPrior_3_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_4_Debit_Activity
		/// </summary>
		public System.Double CPrior_4_Debit_Activity 
		{
			get { return _data.CPrior_4_Debit_Activity; }
			set 
			{
				_data.CPrior_4_Debit_Activity = value;
				OnPropertyChanged("CPrior_4_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_5_Debit_Activity
		/// </summary>
		public System.Double CPrior_5_Debit_Activity 
		{
			get { return _data.CPrior_5_Debit_Activity; }
			set 
			{
				_data.CPrior_5_Debit_Activity = value;
				OnPropertyChanged("CPrior_5_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_6_Debit_Activity
		/// </summary>
		public System.Double CPrior_6_Debit_Activity 
		{
			get { return _data.CPrior_6_Debit_Activity; }
			set 
			{
				_data.CPrior_6_Debit_Activity = value;
				OnPropertyChanged("CPrior_6_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_7_Debit_Activity
		/// </summary>
		public System.Double CPrior_7_Debit_Activity 
		{
			get { return _data.CPrior_7_Debit_Activity; }
			set 
			{
				_data.CPrior_7_Debit_Activity = value;
				OnPropertyChanged("CPrior_7_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_8_Debit_Activity
		/// </summary>
		public System.Double CPrior_8_Debit_Activity 
		{
			get { return _data.CPrior_8_Debit_Activity; }
			set 
			{
				_data.CPrior_8_Debit_Activity = value;
				OnPropertyChanged("CPrior_8_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_9_Debit_Activity
		/// </summary>
		public System.Double CPrior_9_Debit_Activity 
		{
			get { return _data.CPrior_9_Debit_Activity; }
			set 
			{
				_data.CPrior_9_Debit_Activity = value;
				OnPropertyChanged("CPrior_9_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_10_Debit_Activity
		/// </summary>
		public System.Double CPrior_10_Debit_Activity 
		{
			get { return _data.CPrior_10_Debit_Activity; }
			set 
			{
				_data.CPrior_10_Debit_Activity = value;
				OnPropertyChanged("CPrior_10_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_11_Debit_Activity
		/// </summary>
		public System.Double CPrior_11_Debit_Activity 
		{
			get { return _data.CPrior_11_Debit_Activity; }
			set 
			{
				_data.CPrior_11_Debit_Activity = value;
				OnPropertyChanged("CPrior_11_Debit_Activity");
			}
		}

		/// <summary>
		/// CPrior_12_Debit_Activity
		/// </summary>
		public System.Double CPrior_12_Debit_Activity 
		{
			get { return _data.CPrior_12_Debit_Activity; }
			set 
			{
				_data.CPrior_12_Debit_Activity = value;
				OnPropertyChanged("CPrior_12_Debit_Activity");
			}
		}

		/// <summary>
		/// CDebit_1_Year_Ago
		/// </summary>
		public System.Double CDebit_1_Year_Ago 
		{
			get { return _data.CDebit_1_Year_Ago; }
			set 
			{
				// A single year value, separate from the twelve per-period CDebit fields that
				// follow.
				_data.CDebit_1_Year_Ago = value;
				OnPropertyChanged("CDebit_1_Year_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_1_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_1_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_1_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_1_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_1_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_2_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_2_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_2_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_2_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_2_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_3_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_3_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_3_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_3_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_3_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_4_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_4_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_4_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_4_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_4_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_5_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_5_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_5_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_5_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_5_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_6_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_6_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_6_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_6_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_6_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_7_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_7_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_7_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_7_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_7_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_8_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_8_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_8_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_8_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_8_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_9_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_9_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_9_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_9_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_9_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_10_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_10_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_10_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_10_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_10_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_11_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_11_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_11_Per_Ago; }
			set 
			{
				_data.CDebit_1_Yr_11_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_11_Per_Ago");
			}
		}

		/// <summary>
		/// CDebit_1_Yr_12_Per_Ago
		/// </summary>
		public System.Double CDebit_1_Yr_12_Per_Ago 
		{
			get { return _data.CDebit_1_Yr_12_Per_Ago; }
			set 
			{
				// The last of the C-prefixed amounts, which closes the 83-field mirror of the
				// unprefixed block.
				_data.CDebit_1_Yr_12_Per_Ago = value;
				OnPropertyChanged("CDebit_1_Yr_12_Per_Ago");
			}
		}

		/// <summary>
		/// Operator_Stamp
		/// </summary>
		public System.String Operator_Stamp 
		{
			get { return _data.Operator_Stamp; }
			set 
			{
				// Nothing in this class sets this value automatically; it holds whatever the
				// caller last assigned.
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// DateTimeStamp
		/// </summary>
		public override System.DateTime DateTimeStamp 
		{
			// This override exposes the struct's DateTimeStamp to base-class code. No other setter
			// updates it, so it changes only when assigned directly.
			get { return _data.DateTimeStamp; }
			set 
			{
				_data.DateTimeStamp = value;
				// GetHumanReadableDescription("DateTimeStamp") still returns null, because the
				// table has no key for this name.
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Row_ID
		/// </summary>
		public override System.String Row_ID 
		{
			// An override, so base-class code reading Row_ID gets this struct value; it is null on
			// a new instance.
			get { return _data.Row_ID; }
			set 
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Row_Version
		/// </summary>
		public System.String Row_Version 
		{
			// A plain string, not an override, and, like Row_ID, null on a new instance.
			get { return _data.Row_Version; }
			set 
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}


		#region Links & Notes

		/// <summary>
		/// Kept outside _data, so copying the struct does not include the links. The field starts
		/// as null.
		/// </summary>
		private ArrayList m_links;
		public override ArrayList Links
		{
			// Returns the stored ArrayList reference itself, not a copy, so calling Add or Remove
			// on the result changes this object's list directly.
			get { return  this.m_links; }
			// Unlike the properties above, this setter makes no OnPropertyChanged call, so
			// replacing the whole list is not reported.
			set { this.m_links = value; }
		}

		/// <summary>
		/// Also kept outside _data, and null until it is assigned.
		/// </summary>
		private String m_notes;
		public override String Notes
		{
			get { return  this.m_notes; }
			// Stores the text as given, with no OnPropertyChanged call, so listeners are not told
			// when the notes change.
			set { this.m_notes = value; }
		}

		#endregion

	}
}
