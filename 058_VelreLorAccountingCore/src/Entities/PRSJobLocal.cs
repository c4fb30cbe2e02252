/*
 * Keeps one record of Union_ID, Job, Union_Local and audit stamps in a private struct. Each setter
 * stores the value and then raises a change notification named after the property. The primary key
 * combines Union_ID and Job through PRSJobLocalKey.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
	public  class PRSJobLocal : EntityBase<PRSJobLocalKey>
	{
		private struct PRSJobLocalData
		{
			internal string Union_ID;
			internal string Job;
			internal string Union_Local;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		
		PRSJobLocalData _data;
		
		/// <summary>
		/// Each get builds a new PRSJobLocalKey from the current fields, so editing the returned
		/// object does not change this entity and two reads give distinct objects. Set copies both
		/// fields, raising "Union_ID", "Job" and then "PrimaryKey"; a null key throws
		/// NullReferenceException before any field changes.
		/// </summary>
		public override PRSJobLocalKey PrimaryKey 
		{ 
			get 
			{ 
				return new PRSJobLocalKey { 
					Union_ID = this.Union_ID
					, Job = this.Job
				}; 
			} 
			set 
			{ 
				Union_ID = value.Union_ID;
				Job = value.Job;
				OnPropertyChanged("PrimaryKey"); 
			} 
		}
		public  string Union_ID
		{
			get
			{
			 
				 return _data.Union_ID;
			
			}
			set
			{
			 
				_data.Union_ID = value;
				
				OnPropertyChanged("Union_ID");    
			
			}
		}
		public  string Job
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
		}
		public  string Union_Local
		{
			get
			{
			 
				 return _data.Union_Local;
			
			}
			set
			{
			 
				_data.Union_Local = value;
				
				OnPropertyChanged("Union_Local");    
			
			}
		}
		public  string Operator_Stamp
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
		}
		public override  DateTime DateTimeStamp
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
		}
		public override  string Row_ID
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
		}
		public  string Row_Version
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
		}
	}
}
