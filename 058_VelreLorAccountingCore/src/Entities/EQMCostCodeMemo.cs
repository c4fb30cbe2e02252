/*
 * Holds one cost-code memo record for a piece of equipment, keyed by the pair of Equipment and
 * Cost_Code. Beside the key it carries week, month, year and life-to-date unit and amount totals,
 * their next-period and estimated operating cost counterparts, auto-cost settings and audit
 * stamps. Every property reads from and writes to a single private struct, and each setter raises
 * OnPropertyChanged with its own name only after storing the value, so a listener that reads the
 * property back sees the new value. The static description map and its lookup turn property names
 * into display labels without needing an instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;


namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// EQMCostCodeMemo
	/// </summary>
	public class EQMCostCodeMemo : EntityBase<EQMCostCodeMemoKey>
	{
		/// <summary>
		/// All state lives in this one struct, held by value inside the entity. A new entity starts
		/// with null strings, zero numbers, false flags, a null Last_Update_Date and DateTimeStamp
		/// at DateTime.MinValue.
		/// </summary>
		private EQMCostCodeMemoData _data;

		/// <inheritdoc />
		public override EQMCostCodeMemoKey PrimaryKey
		{
			// Builds a fresh key object on every read, so changing the returned key's properties
			// leaves this entity unchanged; the key must be assigned back through the setter to
			// take effect.
			get { return new EQMCostCodeMemoKey { Equipment = Equipment, Cost_Code = Cost_Code }; }
			set
			{
				// Goes through the Equipment and Cost_Code properties rather than the struct, so
				// listeners get a change notice for each of them before the PrimaryKey notice
				// below. A null key throws NullReferenceException here, before any field changes.
				Equipment = value.Equipment;
				Cost_Code = value.Cost_Code;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// Property to Description map
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{"Equipment", "Equipment"},
			{"Cost_Code", "Cost Code"},
			{"Description", "Description"},
			{"Unit_Description", "Unit Description"},
			{"Memo_Cost", "Memo Cost"},
			{"Auto_Cost", "Auto Cost"},
			{"Auto_Cost_Frequency", "Auto Cost Frequency"},
			{"Auto_Cost_Limit_Amount", "Auto Cost Limit Amount"},
			{"Auto_Cost_Limit_Week", "Auto Cost Limit Week"},
			{"Cost_Type", "Cost Type"},
			{"Week_To_Date_Units", "Week To Date Units"},
			{"Week_To_Date_Amount", "Week To Date Amount"},
			{"Next_Week_Units", "Next Week Units"},
			{"Next_Week_Amount", "Next Week Amount"},
			{"Est_Oper_Cost_MTD_Unts", "Est Oper Cost MTD Unts"},
			{"Est_Oper_Cost_MTD_Amt", "Est Oper Cost MTD Amt"},
			{"Month_To_Date_Units", "Month To Date Units"},
			{"Month_To_Date_Amount", "Month To Date Amount"},
			{"Next_Month_Units", "Next Month Units"},
			{"Next_Month_Amount", "Next Month Amount"},
			{"Est_Oper_Cost_YTD_Unts", "Est Oper Cost YTD Unts"},
			{"Est_Oper_Cost_YTD_Amt", "Est Oper Cost YTD Amt"},
			{"Year_To_Date_Units", "Year To Date Units"},
			{"Year_To_Date_Amount", "Year To Date Amount"},
			{"Next_Year_Units", "Next Year Units"},
			{"Next_Year_Amount", "Next Year Amount"},
			{"Est_Oper_Cost_LTD_Unts", "Est Oper Cost LTD Unts"},
			{"Est_Oper_Cost_LTD_Amt", "Est Oper Cost LTD Amt"},
			{"Life_To_Date_Units", "Life To Date Units"},
			{"Life_To_Date_Amount", "Life To Date Amount"},
			{"Last_Update_Date", "Last Update Date"},
			{"Operator_Stamp", "Operator Stamp"},
			{"Row_ID", "Row ID"},
			{"Row_Version", "Row Version"}		};

		/// <summary>
		/// Return the Human Readable Description for the specified Property Name
		/// </summary>
		/// <param name="propertyName">The name of the property to get the description for</param>
		/// <returns>Human Readable Description for the specified property</returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// Null is rejected up front with ArgumentNullException; every other name goes on to
			// the lookup.
			if (propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}

			// The return value of TryGetValue is ignored, so a name missing from the map leaves
			// humanReadableDescription null. Lookup uses the default case-sensitive comparer:
			// "Cost_Code" gives "Cost Code" while "cost_code" gives null.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string humanReadableDescription);

			// Callers must handle a null result; for example "DateTimeStamp" is not in the map and
			// returns null even though it is a property of this class.
			return humanReadableDescription;
		}

		/// <summary>
		/// Equipment
		/// </summary>
		public string Equipment
		{
			get { return _data.Equipment; }
			set
			{
				// Every setter follows this pattern: store into the struct, then notify. There is
				// no equality check, so assigning the value already held still raises a change
				// notice. Changing this half of the key alters what PrimaryKey returns next, but
				// only the Equipment notice is raised here, not a PrimaryKey one.
				_data.Equipment = value;
				OnPropertyChanged(nameof(Equipment));
			}
		}
		/// <summary>
		/// Cost_Code
		/// </summary>
		public string Cost_Code
		{
			get { return _data.Cost_Code; }
			set
			{
				// The other half of the key; as with Equipment, setting it directly changes
				// PrimaryKey without a PrimaryKey notice.
				_data.Cost_Code = value;
				OnPropertyChanged(nameof(Cost_Code));
			}
		}
		/// <summary>
		/// Description
		/// </summary>
		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged(nameof(Description));
			}
		}
		/// <summary>
		/// Unit_Description
		/// </summary>
		public string Unit_Description
		{
			get { return _data.Unit_Description; }
			set
			{
				_data.Unit_Description = value;
				OnPropertyChanged(nameof(Unit_Description));
			}
		}
		/// <summary>
		/// Memo_Cost
		/// </summary>
		public bool Memo_Cost
		{
			get { return _data.Memo_Cost; }
			set
			{
				_data.Memo_Cost = value;
				OnPropertyChanged(nameof(Memo_Cost));
			}
		}
		/// <summary>
		/// Auto_Cost
		/// </summary>
		public bool Auto_Cost
		{
			get { return _data.Auto_Cost; }
			set
			{
				_data.Auto_Cost = value;
				OnPropertyChanged(nameof(Auto_Cost));
			}
		}
		/// <summary>
		/// Auto_Cost_Frequency
		/// </summary>
		public Int16 Auto_Cost_Frequency
		{
			// Stored as given with no range check: any Int16 from -32768 to 32767 is accepted,
			// including zero and negatives. Auto_Cost_Limit_Week behaves the same way.
			get { return _data.Auto_Cost_Frequency; }
			set
			{
				_data.Auto_Cost_Frequency = value;
				OnPropertyChanged(nameof(Auto_Cost_Frequency));
			}
		}
		/// <summary>
		/// Auto_Cost_Limit_Amount
		/// </summary>
		public double Auto_Cost_Limit_Amount
		{
			// Amounts are double and are stored without rounding or validation, so NaN, infinities
			// and negatives pass through unchanged.
			get { return _data.Auto_Cost_Limit_Amount; }
			set
			{
				_data.Auto_Cost_Limit_Amount = value;
				OnPropertyChanged(nameof(Auto_Cost_Limit_Amount));
			}
		}
		/// <summary>
		/// Auto_Cost_Limit_Week
		/// </summary>
		public Int16 Auto_Cost_Limit_Week
		{
			get { return _data.Auto_Cost_Limit_Week; }
			set
			{
				_data.Auto_Cost_Limit_Week = value;
				OnPropertyChanged(nameof(Auto_Cost_Limit_Week));
			}
		}
		/// <summary>
		/// Cost_Type
		/// </summary>
		public string Cost_Type
		{
			get { return _data.Cost_Type; }
			set
			{
				_data.Cost_Type = value;
				OnPropertyChanged(nameof(Cost_Type));
			}
		}
		/// <summary>
		/// Week_To_Date_Units
		/// </summary>
		public double Week_To_Date_Units
		{
			// Each units value and its matching amount are separate fields with no link between
			// them. Setting Week_To_Date_Units to 5 leaves Week_To_Date_Amount,
			// Month_To_Date_Units and every other total as they were, so keeping the totals
			// consistent is up to the caller.
			get { return _data.Week_To_Date_Units; }
			set
			{
				_data.Week_To_Date_Units = value;
				OnPropertyChanged(nameof(Week_To_Date_Units));
			}
		}
		/// <summary>
		/// Week_To_Date_Amount
		/// </summary>
		public double Week_To_Date_Amount
		{
			get { return _data.Week_To_Date_Amount; }
			set
			{
				_data.Week_To_Date_Amount = value;
				OnPropertyChanged(nameof(Week_To_Date_Amount));
			}
		}
		/// <summary>
		/// Next_Week_Units
		/// </summary>
		public double Next_Week_Units
		{
			get { return _data.Next_Week_Units; }
			set
			{
				_data.Next_Week_Units = value;
				OnPropertyChanged(nameof(Next_Week_Units));
			}
		}
		/// <summary>
		/// Next_Week_Amount
		/// </summary>
		public double Next_Week_Amount
		{
			get { return _data.Next_Week_Amount; }
			set
			{
				_data.Next_Week_Amount = value;
				OnPropertyChanged(nameof(Next_Week_Amount));
			}
		}
		/// <summary>
		/// Est_Oper_Cost_MTD_Unts
		/// </summary>
		public double Est_Oper_Cost_MTD_Unts
		{
			get { return _data.Est_Oper_Cost_MTD_Unts; }
			set
			{
				_data.Est_Oper_Cost_MTD_Unts = value;
				OnPropertyChanged(nameof(Est_Oper_Cost_MTD_Unts));
			}
		}
		/// <summary>
		/// Est_Oper_Cost_MTD_Amt
		/// </summary>
		public double Est_Oper_Cost_MTD_Amt
		{
			get { return _data.Est_Oper_Cost_MTD_Amt; }
			set
			{
				_data.Est_Oper_Cost_MTD_Amt = value;
				OnPropertyChanged(nameof(Est_Oper_Cost_MTD_Amt));
			}
		}
		/// <summary>
		/// Month_To_Date_Units
		/// </summary>
		public double Month_To_Date_Units
		{
			get { return _data.Month_To_Date_Units; }
			set
			{
				_data.Month_To_Date_Units = value;
				OnPropertyChanged(nameof(Month_To_Date_Units));
			}
		}
		/// <summary>
		/// Month_To_Date_Amount
		/// </summary>
		public double Month_To_Date_Amount
		{
			get { return _data.Month_To_Date_Amount; }
			set
			{
				_data.Month_To_Date_Amount = value;
				OnPropertyChanged(nameof(Month_To_Date_Amount));
			}
		}
		/// <summary>
		/// Next_Month_Units
		/// </summary>
		public double Next_Month_Units
		{
			get { return _data.Next_Month_Units; }
			set
			{
				_data.Next_Month_Units = value;
				OnPropertyChanged(nameof(Next_Month_Units));
			}
		}
		/// <summary>
		/// Next_Month_Amount
		/// </summary>
		public double Next_Month_Amount
		{
			get { return _data.Next_Month_Amount; }
			set
			{
				_data.Next_Month_Amount = value;
				OnPropertyChanged(nameof(Next_Month_Amount));
			}
		}
		/// <summary>
		/// Est_Oper_Cost_YTD_Unts
		/// </summary>
		public double Est_Oper_Cost_YTD_Unts
		{
			get { return _data.Est_Oper_Cost_YTD_Unts; }
			set
			{
				_data.Est_Oper_Cost_YTD_Unts = value;
				OnPropertyChanged(nameof(Est_Oper_Cost_YTD_Unts));
			}
		}
		/// <summary>
		/// Est_Oper_Cost_YTD_Amt
		/// </summary>
		public double Est_Oper_Cost_YTD_Amt
		{
			get { return _data.Est_Oper_Cost_YTD_Amt; }
			set
			{
				_data.Est_Oper_Cost_YTD_Amt = value;
				OnPropertyChanged(nameof(Est_Oper_Cost_YTD_Amt));
			}
		}
		/// <summary>
		/// Year_To_Date_Units
		/// </summary>
		public double Year_To_Date_Units
		{
			get { return _data.Year_To_Date_Units; }
			set
			{
				_data.Year_To_Date_Units = value;
				OnPropertyChanged(nameof(Year_To_Date_Units));
			}
		}
		/// <summary>
		/// Year_To_Date_Amount
		/// </summary>
		public double Year_To_Date_Amount
		{
			get { return _data.Year_To_Date_Amount; }
			set
			{
				_data.Year_To_Date_Amount = value;
				OnPropertyChanged(nameof(Year_To_Date_Amount));
			}
		}
		/// <summary>
		/// Next_Year_Units
		/// </summary>
		public double Next_Year_Units
		{
			get { return _data.Next_Year_Units; }
			set
			{
				_data.Next_Year_Units = value;
				OnPropertyChanged(nameof(Next_Year_Units));
			}
		}
		/// <summary>
		/// Next_Year_Amount
		/// </summary>
		public double Next_Year_Amount
		{
			get { return _data.Next_Year_Amount; }
			set
			{
				_data.Next_Year_Amount = value;
				OnPropertyChanged(nameof(Next_Year_Amount));
			}
		}
		/// <summary>
		/// Est_Oper_Cost_LTD_Unts
		/// </summary>
		public double Est_Oper_Cost_LTD_Unts
		{
			get { return _data.Est_Oper_Cost_LTD_Unts; }
			set
			{
				_data.Est_Oper_Cost_LTD_Unts = value;
				OnPropertyChanged(nameof(Est_Oper_Cost_LTD_Unts));
			}
		}
		/// <summary>
		/// Est_Oper_Cost_LTD_Amt
		/// </summary>
		public double Est_Oper_Cost_LTD_Amt
		{
			get { return _data.Est_Oper_Cost_LTD_Amt; }
			set
			{
				_data.Est_Oper_Cost_LTD_Amt = value;
				OnPropertyChanged(nameof(Est_Oper_Cost_LTD_Amt));
			}
		}
		/// <summary>
		/// Life_To_Date_Units
		/// </summary>
		public double Life_To_Date_Units
		{
			get { return _data.Life_To_Date_Units; }
			set
			{
				_data.Life_To_Date_Units = value;
				OnPropertyChanged(nameof(Life_To_Date_Units));
			}
		}
		/// <summary>
		/// Life_To_Date_Amount
		/// </summary>
		public double Life_To_Date_Amount
		{
			get { return _data.Life_To_Date_Amount; }
			set
			{
				_data.Life_To_Date_Amount = value;
				OnPropertyChanged(nameof(Life_To_Date_Amount));
			}
		}
		/// <summary>
		/// Last_Update_Date
		/// </summary>
		public DateTime? Last_Update_Date
		{
			// Nullable, unlike DateTimeStamp, so a missing date reads as null rather than as
			// DateTime.MinValue.
			get { return _data.Last_Update_Date; }
			set
			{
				_data.Last_Update_Date = value;
				OnPropertyChanged(nameof(Last_Update_Date));
			}
		}
		/// <summary>
		/// Operator_Stamp
		/// </summary>
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged(nameof(Operator_Stamp));
			}
		}

		#region EntityBase Overrides.

		/// <inheritdoc />
		public override DateTime DateTimeStamp
		{
			// Overrides the EntityBase member but keeps its value in the local struct; until set
			// it reads as DateTime.MinValue.
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged(nameof(DateTimeStamp));
			}
		}
		/// <inheritdoc />
		public override string Row_ID
		{
			// Also an override backed by the struct; it reads as null until assigned.
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged(nameof(Row_ID));
			}
		}
		/// <inheritdoc />
		public string Row_Version
		{
			// Not an override, so code holding the entity as EntityBase does not reach this
			// property.
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged(nameof(Row_Version));
			}
		}

		#endregion

		#region Data Struct

		/// <summary>
		/// Private and never returned from the class, so no outside code holds a copy; all reads
		/// and writes go through the properties above.
		/// </summary>
		private struct EQMCostCodeMemoData
		{
			internal string Equipment;
			internal string Cost_Code;
			internal string Description;
			internal string Unit_Description;
			internal bool Memo_Cost;
			internal bool Auto_Cost;
			internal Int16 Auto_Cost_Frequency;
			internal double Auto_Cost_Limit_Amount;
			internal Int16 Auto_Cost_Limit_Week;
			internal string Cost_Type;
			internal double Week_To_Date_Units;
			internal double Week_To_Date_Amount;
			internal double Next_Week_Units;
			internal double Next_Week_Amount;
			internal double Est_Oper_Cost_MTD_Unts;
			internal double Est_Oper_Cost_MTD_Amt;
			internal double Month_To_Date_Units;
			internal double Month_To_Date_Amount;
			internal double Next_Month_Units;
			internal double Next_Month_Amount;
			internal double Est_Oper_Cost_YTD_Unts;
			internal double Est_Oper_Cost_YTD_Amt;
			internal double Year_To_Date_Units;
			internal double Year_To_Date_Amount;
			internal double Next_Year_Units;
			internal double Next_Year_Amount;
			internal double Est_Oper_Cost_LTD_Unts;
			internal double Est_Oper_Cost_LTD_Amt;
			internal double Life_To_Date_Units;
			internal double Life_To_Date_Amount;
			internal DateTime? Last_Update_Date;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		#endregion
	}
}
