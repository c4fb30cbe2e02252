/*
 * Holds one category record keyed by four strings: Job, Extra, Cost_Code and Category. Each value
 * is kept in a private struct, and every setter calls OnPropertyChanged with its property name.
 * PrimaryKey gathers the four parts into a new JCMCategoryThinKey on read and spreads them back
 * out on write.
 */
using System;

using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// This type has only auto-properties and no Equals override, so two keys holding the same four
	/// strings are unequal under default reference equality; compare the parts one by one.
	/// </summary>
	public class JCMCategoryThinKey 
	{
		
		public  String Job {get; set;}
		
		public  String Extra {get; set;}
		
		public  String Cost_Code {get; set;}
		
		public  String Category {get; set;}
		
	}
	public class JCMCategoryThin : EntityBase<JCMCategoryThinKey>
	{

		#region INTERNALS
		private struct JCMCategoryThinData
		{
			
			internal String  Job;
			
			internal String  Extra;
			
			internal String  Cost_Code;
			
			internal String  Category;
			
			internal Int16  Accumulate_As;
			
			internal DateTime  DateTimeStamp;
			
		}

		JCMCategoryThinData _data;
		#endregion
		
		
		# region PROPERTIES

		public override JCMCategoryThinKey PrimaryKey
		{
			get
			{
				return new JCMCategoryThinKey
				{
					
					Job = Job,
					
					Extra = Extra,
					
					Cost_Code = Cost_Code,
					
					Category = Category,
					
				};
			}

			// The parts are set in the order Job, Extra, Cost_Code, Category, each raising its own
			// notification, and PrimaryKey is reported last; a null value throws
			// NullReferenceException.
			set
			{
				
                Job = value.Job;
				
                Extra = value.Extra;
				
                Cost_Code = value.Cost_Code;
				
                Category = value.Category;
				
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		
		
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
		
		/// <summary>
		/// Any Int16 is accepted, with no check against a set of allowed codes.
		/// </summary>
		public  Int16  Accumulate_As 
		{
		    get
		    {
				return _data.Accumulate_As;
			}
			set
			{
				_data.Accumulate_As = value;
				OnPropertyChanged("Accumulate_As");
			}
			
			
		} // Accumulate_As
		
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

		# endregion
	} // JCMCategoryThin
}
