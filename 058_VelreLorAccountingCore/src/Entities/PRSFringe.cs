/*
 * Keeps one fringe record's column values in a private struct and exposes each through a property
 * whose setter stores the value and then calls OnPropertyChanged with that property's own name.
 * PrimaryKey is an alias for Fringe_ID. A static dictionary supplies display labels for property
 * names through GetHumanReadableDescription. No setter compares old and new values or checks
 * input, so every assignment raises a notification. Links and Notes are plain auto-properties kept
 * outside the struct and raise no notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace VelreLor.AccountingCore.Entities
{
	public  class PRSFringe : EntityBaseNotesAndAttachments<string>
	{
		/// <summary>
		/// Holds every column value in one value-type block; until set, strings are null, flags
		/// false, numbers zero and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PRSFringeData
		{
			internal string Fringe_ID;
			internal string Description;
			internal string Printed_Description;
			internal bool Distribute_To_GL;
			internal bool Distribute_To_JC;
			internal bool Distribute_To_EQ;
			internal bool Distribute_to_BL;
			internal bool Retain_YTD;
			internal bool Auto_Employee;
			internal bool Certified_Fringe;
			internal bool Workers_Comp_Rates;
			internal bool Taxable_Fringe_Benefits;
			internal string GL_Liability_Account;
			internal string GL_Expense_Account;
			internal Int16 SuperStream_type;
			internal string Fund_ID;
			internal string JC_Cost_Code;
			internal string JC_Category;
			internal string EQ_Cost_Code;
			internal Int16 Calc_Method;
			internal double Amount;
			internal string Formula;
			internal double Limit;
			internal Int16 Benefit_Type;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		
		/// <summary>
		/// Written in place by the setters below; as a struct field it belongs to this instance
		/// alone.
		/// </summary>
		PRSFringeData _data;
		
		/// <summary>
		/// Reads and writes Fringe_ID, so setting the key raises two notifications in order:
		/// "Fringe_ID" from that setter, then "PrimaryKey".
		/// </summary>
		public override string PrimaryKey 
		{ 
			get 
			{ 
				return Fringe_ID; 
			} 
			set 
			{ 
				Fringe_ID = value;
				OnPropertyChanged("PrimaryKey"); 
			} 
		}
		
		/// <summary>
		/// Looks up propertyName in PropertyDescriptionMappingDictionary with the default
		/// case-sensitive string comparison. A null name throws ArgumentNullException, and an
		/// unknown name returns null because TryGetValue leaves description at its default. For
		/// example "Workers_Comp_Rates" gives "Workers' Comp Rates", while "DateTimeStamp" has no
		/// entry and "distribute_to_bl" differs in case, so both give null.
		/// </summary>
		public static string GetHumanReadableDescription(string propertyName)
		{
				if (propertyName == null)
				{
					throw new ArgumentNullException("propertyName");
				}
		
				string description;
				
				// The bool result is ignored, so a miss reaches the caller only as a null return.
				PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
				return description;
		}
		
		/// <summary>
		/// Keys must match property names exactly, including the lower-case "to" in
		/// Distribute_to_BL, and every data property except DateTimeStamp has an entry. Readonly
		/// only stops reassignment: the dictionary itself is shared and mutable, so adding or
		/// removing entries changes labels for all callers.
		/// </summary>
		public  static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
			{
		  
		{ "Fringe_ID", "Fringe ID" }
		, { "Description", "Description" }
		, { "Printed_Description", "Printed Description" }
		, { "Distribute_To_GL", "Distribute To GL" }
		, { "Distribute_To_JC", "Distribute To JC" }
		, { "Distribute_To_EQ", "Distribute To EQ" }
		, { "Distribute_to_BL", "Distribute to BL" }
		, { "Retain_YTD", "Retain YTD" }
		, { "Auto_Employee", "Auto Employee" }
		, { "Certified_Fringe", "Certified Fringe" }
		, { "Workers_Comp_Rates", "Workers' Comp Rates" }
		, { "Taxable_Fringe_Benefits", "Taxable Fringe Benefits" }
		, { "GL_Liability_Account", "GL Liability Account" }
		, { "GL_Expense_Account", "GL Expense Account" }
		, { "SuperStream_type", "SuperStream type" }
		, { "Fund_ID", "Fund ID" }
		, { "JC_Cost_Code", "JC Cost Code" }
		, { "JC_Category", "JC Category" }
		, { "EQ_Cost_Code", "EQ Cost Code" }
		, { "Calc_Method", "Calc Method" }
		, { "Amount", "Amount" }
		, { "Formula", "Formula" }
		, { "Limit", "Limit" }
		, { "Benefit_Type", "Benefit Type" }
		, { "Operator_Stamp", "Operator Stamp" }
		, { "Row_ID", "Row ID" }
		, { "Row_Version", "Row Version" }
				};

		/// <summary>
		/// Each data property below follows the same pattern: the getter returns the struct field,
		/// and the setter writes it and then raises a notification named after the property, even
		/// when the value is unchanged.
		/// </summary>
		public  string Fringe_ID
		{
			get
			{
			 
				 return _data.Fringe_ID;
			
			}
			set
			{
			 
				_data.Fringe_ID = value;
				
				OnPropertyChanged("Fringe_ID");    
			
			}
		}
		public  string Description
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
		}
		public  string Printed_Description
		{
			get
			{
			 
				 return _data.Printed_Description;
			
			}
			set
			{
			 
				_data.Printed_Description = value;
				
				OnPropertyChanged("Printed_Description");    
			
			}
		}
		public  bool Distribute_To_GL
		{
			get
			{
			 
				 return _data.Distribute_To_GL;
			
			}
			set
			{
			 
				_data.Distribute_To_GL = value;
				
				OnPropertyChanged("Distribute_To_GL");    
			
			}
		}
		public  bool Distribute_To_JC
		{
			get
			{
			 
				 return _data.Distribute_To_JC;
			
			}
			set
			{
			 
				_data.Distribute_To_JC = value;
				
				OnPropertyChanged("Distribute_To_JC");    
			
			}
		}
		public  bool Distribute_To_EQ
		{
			get
			{
			 
				 return _data.Distribute_To_EQ;
			
			}
			set
			{
			 
				_data.Distribute_To_EQ = value;
				
				OnPropertyChanged("Distribute_To_EQ");    
			
			}
		}
		/// <summary>
		/// The notification name keeps the lower-case "to", matching the property and its
		/// dictionary key.
		/// </summary>
		public  bool Distribute_to_BL
		{
			get
			{
			 
				 return _data.Distribute_to_BL;
			
			}
			set
			{
			 
				_data.Distribute_to_BL = value;
				
				OnPropertyChanged("Distribute_to_BL");    
			
			}
		}
		public  bool Retain_YTD
		{
			get
			{
			 
				 return _data.Retain_YTD;
			
			}
			set
			{
			 
				_data.Retain_YTD = value;
				
				OnPropertyChanged("Retain_YTD");    
			
			}
		}
		public  bool Auto_Employee
		{
			get
			{
			 
				 return _data.Auto_Employee;
			
			}
			set
			{
			 
				_data.Auto_Employee = value;
				
				OnPropertyChanged("Auto_Employee");    
			
			}
		}
		public  bool Certified_Fringe
		{
			get
			{
			 
				 return _data.Certified_Fringe;
			
			}
			set
			{
			 
				_data.Certified_Fringe = value;
				
				OnPropertyChanged("Certified_Fringe");    
			
			}
		}
		public  bool Workers_Comp_Rates
		{
			get
			{
			 
				 return _data.Workers_Comp_Rates;
			
			}
			set
			{
			 
				_data.Workers_Comp_Rates = value;
				
				OnPropertyChanged("Workers_Comp_Rates");    
			
			}
		}
		public  bool Taxable_Fringe_Benefits
		{
			get
			{
			 
				 return _data.Taxable_Fringe_Benefits;
			
			}
			set
			{
			 
				_data.Taxable_Fringe_Benefits = value;
				
				OnPropertyChanged("Taxable_Fringe_Benefits");    
			
			}
		}
		public  string GL_Liability_Account
		{
			get
			{
			 
				 return _data.GL_Liability_Account;
			
			}
			set
			{
			 
				_data.GL_Liability_Account = value;
				
				OnPropertyChanged("GL_Liability_Account");    
			
			}
		}
		public  string GL_Expense_Account
		{
			get
			{
			 
				 return _data.GL_Expense_Account;
			
			}
			set
			{
			 
				_data.GL_Expense_Account = value;
				
				OnPropertyChanged("GL_Expense_Account");    
			
			}
		}
		public  Int16 SuperStream_type
		{
			get
			{
			 
				 return _data.SuperStream_type;
			
			}
			set
			{
			 
				_data.SuperStream_type = value;
				
				OnPropertyChanged("SuperStream_type");    
			
			}
		}
		public  string Fund_ID
		{
			get
			{
			 
				 return _data.Fund_ID;
			
			}
			set
			{
			 
				_data.Fund_ID = value;
				
				OnPropertyChanged("Fund_ID");    
			
			}
		}
		public  string JC_Cost_Code
		{
			get
			{
			 
				 return _data.JC_Cost_Code;
			
			}
			set
			{
			 
				_data.JC_Cost_Code = value;
				
				OnPropertyChanged("JC_Cost_Code");    
			
			}
		}
		public  string JC_Category
		{
			get
			{
			 
				 return _data.JC_Category;
			
			}
			set
			{
			 
				_data.JC_Category = value;
				
				OnPropertyChanged("JC_Category");    
			
			}
		}
		public  string EQ_Cost_Code
		{
			get
			{
			 
				 return _data.EQ_Cost_Code;
			
			}
			set
			{
			 
				_data.EQ_Cost_Code = value;
				
				OnPropertyChanged("EQ_Cost_Code");    
			
			}
		}
		public  Int16 Calc_Method
		{
			get
			{
			 
				 return _data.Calc_Method;
			
			}
			set
			{
			 
				_data.Calc_Method = value;
				
				OnPropertyChanged("Calc_Method");    
			
			}
		}
		/// <summary>
		/// Stored as a double with no range check, so negative values or NaN are kept as given.
		/// </summary>
		public  double Amount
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
		}
		public  string Formula
		{
			get
			{
			 
				 return _data.Formula;
			
			}
			set
			{
			 
				_data.Formula = value;
				
				OnPropertyChanged("Formula");    
			
			}
		}
		public  double Limit
		{
			get
			{
			 
				 return _data.Limit;
			
			}
			set
			{
			 
				_data.Limit = value;
				
				OnPropertyChanged("Limit");    
			
			}
		}
		public  Int16 Benefit_Type
		{
			get
			{
			 
				 return _data.Benefit_Type;
			
			}
			set
			{
			 
				_data.Benefit_Type = value;
				
				OnPropertyChanged("Benefit_Type");    
			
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
		/// <summary>
		/// Overrides the base member, so code working through the base type reads and writes this
		/// struct field; it has no label in the dictionary.
		/// </summary>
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
		/// <summary>
		/// Overrides the base member; the value lives in _data like the other columns.
		/// </summary>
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

		/// <summary>
		/// Links and Notes are auto-implemented overrides stored outside _data, and assigning them
		/// raises no change notification.
		/// </summary>
		public override  ArrayList Links { get; set; }
		public override  string Notes 
		{
			get;set;
		} 
	}
}
