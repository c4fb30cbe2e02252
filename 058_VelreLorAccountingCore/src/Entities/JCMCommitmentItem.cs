/*
 * Holds one commitment line item, covering its key, job coding, tax, unit and cost figures, change
 * order totals, invoiced, retained, paid and cancelled amounts, and stamps. Values live in one
 * private struct, and every setter writes its field and then calls OnPropertyChanged with the
 * property name. PrimaryKey pairs Commitment with Item_Number through JCMCommitmentItemKey. No
 * figure here is computed from another; each holds exactly what was last assigned.
 */
using System;

using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// This type defines no equality of its own, so matching keys means comparing Commitment and
	/// Item_Number by value.
	/// </summary>
	public class JCMCommitmentItemKey 
	{
		
		public  String Commitment {get; set;}
		
		/// <summary>
		/// UInt16 keeps item numbers within 0 through 65535.
		/// </summary>
		public  UInt16 Item_Number {get; set;}
		
	}
	public class JCMCommitmentItem : EntityBase<JCMCommitmentItemKey>
	{

		#region INTERNALS
		/// <summary>
		/// As a struct, its members start as null strings, zero doubles, false for Sent_to_WIP,
		/// null for Delivery_Date and DateTime.MinValue for DateTimeStamp, so an unset entity reads
		/// as a line with zero amounts.
		/// </summary>
		private struct JCMCommitmentItemData
		{
			
			internal String  Commitment;
			
			internal UInt16  Item_Number;
			
			internal String  Description;
			
			internal Double  Retainage_Percent;
			
			internal DateTime?  Delivery_Date;
			
			internal String  Scope_of_Work;
			
			internal String  Job;
			
			internal String  Extra;
			
			internal String  Cost_Code;
			
			internal String  Category;
			
			internal String  Tax_Group;
			
			internal Double  Tax;
			
			internal Double  Units;
			
			internal Double  Unit_Cost;
			
			internal String  Unit_Description;
			
			internal Double  Amount;
			
			internal String  Commitment_CO;
			
			internal Double  Approved_Commitment_CO_Amount;
			
			internal Double  Approved_Commitment_CO_Tax_Amount;
			
			internal Double  Approved_Commitment_CO_Units;
			
			internal Double  Pending_Commitment_CO_Amount;
			
			internal Double  Pending_Commitment_CO_Tax_Amount;
			
			internal Double  Pending_Commitment_CO_Units;
			
			internal Double  Amount_Invoiced;
			
			internal Double  Units_Invoiced;
			
			internal Double  Amount_Being_Retained;
			
			internal Double  Amount_Paid;
			
			internal Double  Apprvd_Commitment_CO_Amt_Cancelled;
			
			internal Double  Apprvd_Commitment_CO_Unts_Cancelled;
			
			internal Double  Pndng_Commitment_CO_Amt_Cancelled;
			
			internal Double  Pndng_Commitment_CO_Units_Cancelled;
			
			internal Double  Contract_Amount_Cancelled;
			
			internal Double  Contract_Units_Cancelled;
			
			internal Boolean  Sent_to_WIP;
			
			internal Double  CI_Doc_Index;
			
			internal Double  Commitment_CO_Index;
			
			internal Double  CCOD_Index;
			
			internal String  Operator_Stamp;
			
			internal DateTime  DateTimeStamp;
			
			internal String  Row_ID;
			
			internal String  Row_Version;
			
		}

		/// <summary>
		/// This is a field, so each setter's _data.X = value updates the stored struct in place.
		/// Making it a property would stop those member assignments from compiling.
		/// </summary>
		JCMCommitmentItemData _data;
		#endregion
		
		
		# region PROPERTIES

		public override JCMCommitmentItemKey PrimaryKey
		{
			get
			{
				// A fresh key is returned per read, so editing it does not move the entity to
				// another key.
				return new JCMCommitmentItemKey
				{
					
					Commitment = Commitment,
					
					Item_Number = Item_Number,
					
				};
			}

			// Commitment is written first, then Item_Number, each firing its own notification
			// before PrimaryKey; reading from a null value throws NullReferenceException.
			set
			{
				
                Commitment = value.Commitment;
				
                Item_Number = value.Item_Number;
				
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		
		
		public  String  Commitment 
		{
		    get
		    {
				return _data.Commitment;
			}
			// Every setter notifies even when the new value equals the old one, so loading a
			// record raises one notification per assigned property.
			set
			{
				_data.Commitment = value;
				OnPropertyChanged("Commitment");
			}
			
			
		} // Commitment
		
		public  UInt16  Item_Number 
		{
		    get
		    {
				return _data.Item_Number;
			}
			set
			{
				_data.Item_Number = value;
				OnPropertyChanged("Item_Number");
			}
			
			
		} // Item_Number
		
		public  String  Description 
		{
		    get
		    {
				return _data.Description;
			}
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
			
			
		} // Description
		
		/// <summary>
		/// This is a plain Double with no range check, and nothing here applies it to Amount or to
		/// Amount_Being_Retained.
		/// </summary>
		public  Double  Retainage_Percent 
		{
		    get
		    {
				return _data.Retainage_Percent;
			}
			set
			{
				_data.Retainage_Percent = value;
				OnPropertyChanged("Retainage_Percent");
			}
			
			
		} // Retainage_Percent
		
		/// <summary>
		/// Nullable, so a line can have no delivery date; null is also its starting value.
		/// </summary>
		public  DateTime?  Delivery_Date 
		{
		    get
		    {
				return _data.Delivery_Date;
			}
			set
			{
				_data.Delivery_Date = value;
				OnPropertyChanged("Delivery_Date");
			}
			
			
		} // Delivery_Date
		
		public  String  Scope_of_Work 
		{
		    get
		    {
				return _data.Scope_of_Work;
			}
			set
			{
				_data.Scope_of_Work = value;
				OnPropertyChanged("Scope_of_Work");
			}
			
			
		} // Scope_of_Work
		
		/// <summary>
		/// Job, Extra, Cost_Code and Category are not key parts here, so changing them raises only
		/// their own notifications and leaves PrimaryKey unchanged.
		/// </summary>
		public  String  Job 
		{
		    get
		    {
				return _data.Job;
			}
			set
			{
				_data.Job = value;
				OnPropertyChanged("Job");
			}
			
			
		} // Job
		
		public  String  Extra 
		{
		    get
		    {
				return _data.Extra;
			}
			set
			{
				_data.Extra = value;
				OnPropertyChanged("Extra");
			}
			
			
		} // Extra
		
		public  String  Cost_Code 
		{
		    get
		    {
				return _data.Cost_Code;
			}
			set
			{
				_data.Cost_Code = value;
				OnPropertyChanged("Cost_Code");
			}
			
			
		} // Cost_Code
		
		public  String  Category 
		{
		    get
		    {
				return _data.Category;
			}
			set
			{
				_data.Category = value;
				OnPropertyChanged("Category");
			}
			
			
		} // Category
		
		public  String  Tax_Group 
		{
		    get
		    {
				return _data.Tax_Group;
			}
			set
			{
				_data.Tax_Group = value;
				OnPropertyChanged("Tax_Group");
			}
			
			
		} // Tax_Group
		
		/// <summary>
		/// Tax is stored apart from Tax_Group, so setting the group does not recompute this amount.
		/// </summary>
		public  Double  Tax 
		{
		    get
		    {
				return _data.Tax;
			}
			set
			{
				_data.Tax = value;
				OnPropertyChanged("Tax");
			}
			
			
		} // Tax
		
		public  Double  Units 
		{
		    get
		    {
				return _data.Units;
			}
			set
			{
				_data.Units = value;
				OnPropertyChanged("Units");
			}
			
			
		} // Units
		
		public  Double  Unit_Cost 
		{
		    get
		    {
				return _data.Unit_Cost;
			}
			set
			{
				_data.Unit_Cost = value;
				OnPropertyChanged("Unit_Cost");
			}
			
			
		} // Unit_Cost
		
		public  String  Unit_Description 
		{
		    get
		    {
				return _data.Unit_Description;
			}
			set
			{
				_data.Unit_Description = value;
				OnPropertyChanged("Unit_Description");
			}
			
			
		} // Unit_Description
		
		/// <summary>
		/// Amount is not derived from Units and Unit_Cost. Setting Units to 10 and Unit_Cost to 2.5
		/// leaves Amount at whatever it held, such as 0 on a new entity, rather than 25.
		/// </summary>
		public  Double  Amount 
		{
		    get
		    {
				return _data.Amount;
			}
			set
			{
				_data.Amount = value;
				OnPropertyChanged("Amount");
			}
			
			
		} // Amount
		
		public  String  Commitment_CO 
		{
		    get
		    {
				return _data.Commitment_CO;
			}
			set
			{
				_data.Commitment_CO = value;
				OnPropertyChanged("Commitment_CO");
			}
			
			
		} // Commitment_CO
		
		/// <summary>
		/// Approved and pending change order amounts, tax and units are separate totals, and
		/// nothing here moves a value from pending to approved or adds either into Amount.
		/// </summary>
		public  Double  Approved_Commitment_CO_Amount 
		{
		    get
		    {
				return _data.Approved_Commitment_CO_Amount;
			}
			set
			{
				_data.Approved_Commitment_CO_Amount = value;
				OnPropertyChanged("Approved_Commitment_CO_Amount");
			}
			
			
		} // Approved_Commitment_CO_Amount
		
		public  Double  Approved_Commitment_CO_Tax_Amount 
		{
		    get
		    {
				return _data.Approved_Commitment_CO_Tax_Amount;
			}
			set
			{
				_data.Approved_Commitment_CO_Tax_Amount = value;
				OnPropertyChanged("Approved_Commitment_CO_Tax_Amount");
			}
			
			
		} // Approved_Commitment_CO_Tax_Amount
		
		public  Double  Approved_Commitment_CO_Units 
		{
		    get
		    {
				return _data.Approved_Commitment_CO_Units;
			}
			set
			{
				_data.Approved_Commitment_CO_Units = value;
				OnPropertyChanged("Approved_Commitment_CO_Units");
			}
			
			
		} // Approved_Commitment_CO_Units
		
		public  Double  Pending_Commitment_CO_Amount 
		{
		    get
		    {
				return _data.Pending_Commitment_CO_Amount;
			}
			set
			{
				_data.Pending_Commitment_CO_Amount = value;
				OnPropertyChanged("Pending_Commitment_CO_Amount");
			}
			
			
		} // Pending_Commitment_CO_Amount
		
		public  Double  Pending_Commitment_CO_Tax_Amount 
		{
		    get
		    {
				return _data.Pending_Commitment_CO_Tax_Amount;
			}
			set
			{
				_data.Pending_Commitment_CO_Tax_Amount = value;
				OnPropertyChanged("Pending_Commitment_CO_Tax_Amount");
			}
			
			
		} // Pending_Commitment_CO_Tax_Amount
		
		public  Double  Pending_Commitment_CO_Units 
		{
		    get
		    {
				return _data.Pending_Commitment_CO_Units;
			}
			set
			{
				_data.Pending_Commitment_CO_Units = value;
				OnPropertyChanged("Pending_Commitment_CO_Units");
			}
			
			
		} // Pending_Commitment_CO_Units
		
		/// <summary>
		/// These figures are Double, so sums built from them carry binary rounding. For example,
		/// 0.1 plus 0.2 gives 0.30000000000000004, so exact equality tests on totals need a
		/// tolerance.
		/// </summary>
		public  Double  Amount_Invoiced 
		{
		    get
		    {
				return _data.Amount_Invoiced;
			}
			set
			{
				_data.Amount_Invoiced = value;
				OnPropertyChanged("Amount_Invoiced");
			}
			
			
		} // Amount_Invoiced
		
		public  Double  Units_Invoiced 
		{
		    get
		    {
				return _data.Units_Invoiced;
			}
			set
			{
				_data.Units_Invoiced = value;
				OnPropertyChanged("Units_Invoiced");
			}
			
			
		} // Units_Invoiced
		
		public  Double  Amount_Being_Retained 
		{
		    get
		    {
				return _data.Amount_Being_Retained;
			}
			set
			{
				_data.Amount_Being_Retained = value;
				OnPropertyChanged("Amount_Being_Retained");
			}
			
			
		} // Amount_Being_Retained
		
		public  Double  Amount_Paid 
		{
		    get
		    {
				return _data.Amount_Paid;
			}
			set
			{
				_data.Amount_Paid = value;
				OnPropertyChanged("Amount_Paid");
			}
			
			
		} // Amount_Paid
		
		/// <summary>
		/// Each cancelled total is stored on its own, and no setter checks it against the approved,
		/// pending or contract figure beside it.
		/// </summary>
		public  Double  Apprvd_Commitment_CO_Amt_Cancelled 
		{
		    get
		    {
				return _data.Apprvd_Commitment_CO_Amt_Cancelled;
			}
			set
			{
				_data.Apprvd_Commitment_CO_Amt_Cancelled = value;
				OnPropertyChanged("Apprvd_Commitment_CO_Amt_Cancelled");
			}
			
			
		} // Apprvd_Commitment_CO_Amt_Cancelled
		
		public  Double  Apprvd_Commitment_CO_Unts_Cancelled 
		{
		    get
		    {
				return _data.Apprvd_Commitment_CO_Unts_Cancelled;
			}
			set
			{
				_data.Apprvd_Commitment_CO_Unts_Cancelled = value;
				OnPropertyChanged("Apprvd_Commitment_CO_Unts_Cancelled");
			}
			
			
		} // Apprvd_Commitment_CO_Unts_Cancelled
		
		public  Double  Pndng_Commitment_CO_Amt_Cancelled 
		{
		    get
		    {
				return _data.Pndng_Commitment_CO_Amt_Cancelled;
			}
			set
			{
				_data.Pndng_Commitment_CO_Amt_Cancelled = value;
				OnPropertyChanged("Pndng_Commitment_CO_Amt_Cancelled");
			}
			
			
		} // Pndng_Commitment_CO_Amt_Cancelled
		
		public  Double  Pndng_Commitment_CO_Units_Cancelled 
		{
		    get
		    {
				return _data.Pndng_Commitment_CO_Units_Cancelled;
			}
			set
			{
				_data.Pndng_Commitment_CO_Units_Cancelled = value;
				OnPropertyChanged("Pndng_Commitment_CO_Units_Cancelled");
			}
			
			
		} // Pndng_Commitment_CO_Units_Cancelled
		
		public  Double  Contract_Amount_Cancelled 
		{
		    get
		    {
				return _data.Contract_Amount_Cancelled;
			}
			set
			{
				_data.Contract_Amount_Cancelled = value;
				OnPropertyChanged("Contract_Amount_Cancelled");
			}
			
			
		} // Contract_Amount_Cancelled
		
		public  Double  Contract_Units_Cancelled 
		{
		    get
		    {
				return _data.Contract_Units_Cancelled;
			}
			set
			{
				_data.Contract_Units_Cancelled = value;
				OnPropertyChanged("Contract_Units_Cancelled");
			}
			
			
		} // Contract_Units_Cancelled
		
		/// <summary>
		/// Setting this flag changes only the flag and raises its notification; no amount is
		/// altered.
		/// </summary>
		public  Boolean  Sent_to_WIP 
		{
		    get
		    {
				return _data.Sent_to_WIP;
			}
			set
			{
				_data.Sent_to_WIP = value;
				OnPropertyChanged("Sent_to_WIP");
			}
			
			
		} // Sent_to_WIP
		
		/// <summary>
		/// These index values are stored as Double, which holds whole numbers exactly only up to
		/// 2^53.
		/// </summary>
		public  Double  CI_Doc_Index 
		{
		    get
		    {
				return _data.CI_Doc_Index;
			}
			set
			{
				_data.CI_Doc_Index = value;
				OnPropertyChanged("CI_Doc_Index");
			}
			
			
		} // CI_Doc_Index
		
		public  Double  Commitment_CO_Index 
		{
		    get
		    {
				return _data.Commitment_CO_Index;
			}
			set
			{
				_data.Commitment_CO_Index = value;
				OnPropertyChanged("Commitment_CO_Index");
			}
			
			
		} // Commitment_CO_Index
		
		public  Double  CCOD_Index 
		{
		    get
		    {
				return _data.CCOD_Index;
			}
			set
			{
				_data.CCOD_Index = value;
				OnPropertyChanged("CCOD_Index");
			}
			
			
		} // CCOD_Index
		
		/// <summary>
		/// Callers set this value; no other setter fills it in when other values change.
		/// </summary>
		public  String  Operator_Stamp 
		{
		    get
		    {
				return _data.Operator_Stamp;
			}
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
			
			
		} // Operator_Stamp
		
		/// <summary>
		/// This overrides a base member, so reads through the base type reach this _data value. It
		/// is not refreshed when other properties change.
		/// </summary>
		public override DateTime  DateTimeStamp 
		{
		    get
		    {
				return _data.DateTimeStamp;
			}
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
			
			
		} // DateTimeStamp
		
		/// <summary>
		/// This also overrides a base member and is stored as given, with no format check.
		/// </summary>
		public override String  Row_ID 
		{
		    get
		    {
				return _data.Row_ID;
			}
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
			
			
		} // Row_ID
		
		/// <summary>
		/// This is declared here only, not overridden, and is stored and reported like any other
		/// field, with no comparison against an earlier value.
		/// </summary>
		public  String  Row_Version 
		{
		    get
		    {
				return _data.Row_Version;
			}
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
			
			
		} // Row_Version

		# endregion
	} // JCMCommitmentItem
}
