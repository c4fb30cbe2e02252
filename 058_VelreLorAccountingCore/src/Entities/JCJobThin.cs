/*
 * Holds one job record as a flat set of values in a private struct. Each property's setter writes
 * its struct field and then calls OnPropertyChanged with that property's name. The key is the
 * single value Job: PrimaryKey copies it into a new JCJobThinKey on read and copies it back out on
 * write.
 */
using System;

using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	public class JCJobThin : EntityBase<JCJobThinKey>
	{

		#region INTERNALS
		/// <summary>
		/// Every value sits in one struct, so a new entity starts with null strings, zero Int16
		/// values, Use_PJ_Change_Management false and DateTimeStamp at DateTime.MinValue until a
		/// setter runs.
		/// </summary>
		private struct JCJobThinData
		{
			
			internal String  Job;
			
			internal String  Description;
			
			internal Int16  Status;
			
			internal Boolean  Use_PJ_Change_Management;
			
			internal Int16  Extras;
			
			internal Int16  Daily_Entry_Control;
			
			internal String  Certified_Project;
			
			internal String  Operator_Stamp;
			
			internal DateTime  DateTimeStamp;
			
			internal String  Row_ID;
			
			internal String  Row_Version;
			
		}

		/// <summary>
		/// This is a field rather than a property, so assignments such as _data.Job = value change
		/// the stored struct itself instead of a temporary copy.
		/// </summary>
		JCJobThinData _data;
		#endregion
		
		
		# region PROPERTIES

		public override JCJobThinKey PrimaryKey
		{
			// A new key is built on each read, so editing the returned key leaves this entity
			// unchanged until it is assigned back.
			get
			{
				return new JCJobThinKey
				{
					
					Job = Job,
					
				};
			}

			// This goes through the Job property, so the Job notification fires before the
			// PrimaryKey one. The value must not be null, because reading value.Job on null throws
			// NullReferenceException.
			set
			{
				
                Job = value.Job;
				
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		
		
		/// <summary>
		/// Setting Job directly changes the key but reports only Job, not PrimaryKey.
		/// </summary>
		public  String  Job 
		{
		    get
		    {
				return _data.Job;
			}
			// No equality check is made, so assigning the value already held still calls
			// OnPropertyChanged.
			set
			{
				_data.Job = value;
				OnPropertyChanged("Job");
			}
			
			
		} // Job
		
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
		
		public  Int16  Status 
		{
		    get
		    {
				return _data.Status;
			}
			set
			{
				_data.Status = value;
				OnPropertyChanged("Status");
			}
			
			
		} // Status
		
		public  Boolean  Use_PJ_Change_Management 
		{
		    get
		    {
				return _data.Use_PJ_Change_Management;
			}
			set
			{
				_data.Use_PJ_Change_Management = value;
				OnPropertyChanged("Use_PJ_Change_Management");
			}
			
			
		} // Use_PJ_Change_Management
		
		public  Int16  Extras 
		{
		    get
		    {
				return _data.Extras;
			}
			set
			{
				_data.Extras = value;
				OnPropertyChanged("Extras");
			}
			
			
		} // Extras
		
		public  Int16  Daily_Entry_Control 
		{
		    get
		    {
				return _data.Daily_Entry_Control;
			}
			set
			{
				_data.Daily_Entry_Control = value;
				OnPropertyChanged("Daily_Entry_Control");
			}
			
			
		} // Daily_Entry_Control
		
		public  String  Certified_Project 
		{
		    get
		    {
				return _data.Certified_Project;
			}
			set
			{
				_data.Certified_Project = value;
				OnPropertyChanged("Certified_Project");
			}
			
			
		} // Certified_Project
		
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
	} // JCJobThin
}
