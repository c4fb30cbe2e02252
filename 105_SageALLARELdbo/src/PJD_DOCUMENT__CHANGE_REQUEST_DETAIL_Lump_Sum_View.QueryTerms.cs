namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using Sage.SQL;
	
	using Sage.PersistentStorage.Interfaces;
	
	[GeneratedCode("Thoth","1.0.0.0")]
	public partial class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View : GuidRecord, IPOCOCommon
	{
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }

			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }
			
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{ }
			
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values)
			{ }
		}	
		
		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			
			public WhereTerms() : base()
			{ }
			
			public WhereTerms(string dyadicOperator) : base()
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator) : base()
			{
				dyadic = dyadicOperator;
			}
			
			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}
			
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}
			
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			
			
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var search = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var search = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}
			
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var search = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}
			
			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
					return string.Empty;
				}
				
				return string.Format("WHERE (({0}))", CreateClause());
			}
			
			public string CreateClause()
			{
				List<string> terms = new List<string>();
				foreach (var clause in this)
				{
					terms.Add(clause.ToString());
				}
				
				foreach (var clause in this.innerTerms)
				{
					terms.Add(clause.CreateClause());
				}
				
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
			}
			
			public void BindParameters(Command command)
			{
				foreach (var term in this)
				{
					term.BindParameters(command);
				}
				
				foreach (var innerTerm in this.innerTerms)
				{
					innerTerm.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (var term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (var term in this.innerTerms)
				{
					if (term.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{}

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
			{}
			
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{}

			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
			{}
		}

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms() : base()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}
			
			public OrderByTerms(int skip, int take) : base()
			{
				Skip = skip;
				Take = take;
			}
			
			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }
			
			public void Add(string columnName)
			{
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			
			public void Add(SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}
			

			public void Add(string columnName, OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}
			
			public override string ToString()
			{
				if (Count == 0)
				{
					return string.Empty;
				}
				string s = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != int.MaxValue)
				{
					s += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				
				return s;
				
			}
		}
		
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name)
			{}
			
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		
		public enum IndexedSQLColumns
		{
			 _Id = 0,
			 Change_Request_Detail_Index = 1,
			 Change_Request_Index = 2,
			 Sequence = 3,
			 Row_ID = 4
		}
		
		public enum SQLColumns
		{
			 _Id = 0,
			 _RowVersion = 1,
			 Change_Request_Detail_Index = 2,
			 Change_Request_Index = 3,
			 Sequence = 4,
			 Contract = 5,
			 Contract_Item = 6,
			 Extra = 7,
			 Cost_Code = 8,
			 Spec_Section = 9,
			 Item_Number = 10,
			 Description = 11,
			 Type = 12,
			 Date = 13,
			 Quantity = 14,
			 Unit_Of_Measure = 15,
			 Production_Units = 16,
			 Production_Unit_Descript = 17,
			 Labor_Category = 18,
			 Labor_Quantity = 19,
			 Labor_Unit_Of_Measure = 20,
			 Labor_Price_Per_Unit = 21,
			 Labor_Price = 22,
			 Labor_Cost_Per_Unit = 23,
			 Labor_Cost = 24,
			 Material_Category = 25,
			 Material_Quantity = 26,
			 Material_Unit_Of_Measure = 27,
			 Material_Price_Per_Unit = 28,
			 Material_Price = 29,
			 Material_Cost_Per_Unit = 30,
			 Material_Cost = 31,
			 Equipment_Category = 32,
			 Equipment_Quantity = 33,
			 Equipment_Unit_Of_Measure = 34,
			 Equipment_Price_Per_Unit = 35,
			 Equipment_Price = 36,
			 Equipment_Cost_Per_Unit = 37,
			 Equipment_Cost = 38,
			 Subcontract_Category = 39,
			 Subcontract_Quantity = 40,
			 Subcontract_Unit_Of_Measure = 41,
			 Subcontract_PriceUnit = 42,
			 Subcontract_Price = 43,
			 Subcontract_Cost_Per_Unit = 44,
			 Subcontract_Cost = 45,
			 Other_Category = 46,
			 Other_Quantity = 47,
			 Other_Unit_Of_Measure = 48,
			 Other_Price_Per_Unit = 49,
			 Other_Price = 50,
			 Other_Cost_Per_Unit = 51,
			 Other_Cost = 52,
			 Overhead_Category = 53,
			 Overhead_Quantity = 54,
			 Overhead_Unit_Of_Measure = 55,
			 Overhead_Price_Per_Unit = 56,
			 Overhead_Price = 57,
			 Overhead_Cost_Per_Unit = 58,
			 Overhead_Cost = 59,
			 Total_Price = 60,
			 Total_Cost = 61,
			 Requested_Date = 62,
			 Response_Due_Date = 63,
			 Reference_Number = 64,
			 Price_Date = 65,
			 Vendor_Price = 66,
			 Received_From_Vendor_On = 67,
			 Schedule_Impact = 68,
			 No_Impact = 69,
			 Vendor = 70,
			 Vendor_Contact = 71,
			 Vendor_Contact_ID = 72,
			 Commitment = 73,
			 Comments = 74,
			 Cd_Misc = 75,
			 Cd_Misc_Date = 76,
			 Cd_Misc_Text = 77,
			 Cd_Misc_List = 78,
			 Cd_Misc_Amount = 79,
			 Cd_Misc_Contact = 80,
			 Cd_Misc_Contact_ID = 81,
			 User_La_Amt = 82,
			 User_La_Cost_Amt = 83,
			 User_Ma_Amt = 84,
			 User_Ma_Cost_Amt = 85,
			 User_Eq_Amt = 86,
			 User_Eq_Cost_Amt = 87,
			 User_Su_Amt = 88,
			 User_Su_Cost_Amt = 89,
			 User_Ot_Amt = 90,
			 User_Cost_Ot_Amt = 91,
			 User_Ov_Amt = 92,
			 User_Cost_Ov_Amt = 93,
			 Commitment_CO = 94,
			 Commitment_CO_Index = 95,
			 Commitment_CO_Detail_Index = 96,
			 Phase_Code__Item = 97,
			 Operator_Stamp = 98,
			 Date_Stamp = 99,
			 Time_Stamp = 100,
			 Row_ID = 101,
			 Row_Version = 102
		}
	}
}
