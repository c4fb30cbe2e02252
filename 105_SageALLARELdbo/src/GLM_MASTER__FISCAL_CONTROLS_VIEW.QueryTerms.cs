using System;
using Sage.SQL;
using System.Linq;
using System.Collections.Generic;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
    public partial class GLM_MASTER__FISCAL_CONTROLS_VIEW : Sage.SQL.GuidRecord,Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		#region Enum Definitions

		/// <summary>
		/// Member names become SQL column names through ToString, so renaming a member changes the
		/// generated SQL. Values are implicit and follow declaration order (_Id = 0, _RowVersion =
		/// 1, Fiscal_Entity = 2). Inserting or reordering members changes what numeric strings
		/// parse to.
		/// </summary>
		public enum SQLColumns
        {
            _Id	            ,
            _RowVersion	            ,
            Fiscal_Entity	            ,
            Offsetting_Entries_Active	            ,
            Offsetting_Entries_Base	            ,
            Ret_Earn_Account	            ,
            Suspense_Account	            ,
            Force_Zero_Proof	            ,
            Account_Entry	            ,
            Automatic_Close	            ,
            Store_Historical_Activity	            ,
            Delete_Allocation_File	            ,
            Delete_Summarize_File	            ,
            Change_entry_not_from_GL	            ,
            Use_Control_Acct_Types	            ,
            Allow_entry_closed_period	            ,
            Summarize_By	            ,
            Budget_Default_Columns	            ,
            Last_Batch	            ,
            Period_Ending_Date	            ,
            Period_Code	            ,
            Fiscal_Ending_Date	            ,
            AP_Bank	            ,
            Approval	            ,
            Federal_ID	            ,
            Foreign_Entity	            ,
            ABN	            ,
            Balance_Sheet_Level	            ,
            Property_Control	            ,
            Using_Partners	            ,
            Using_13_Periods	            ,
            Fiscal_Yr_Begin_2_Yrs_Ago	            ,
            Period_End_1__2_Yrs_Ago	            ,
            Period_End_2__2_Yrs_Ago	            ,
            Period_End_3__2_Yrs_Ago	            ,
            Period_End_4__2_Yrs_Ago	            ,
            Period_End_5__2_Yrs_Ago	            ,
            Period_End_6__2_Yrs_Ago	            ,
            Period_End_7__2_Yrs_Ago	            ,
            Period_End_8__2_Yrs_Ago	            ,
            Period_End_9__2_Yrs_Ago	            ,
            Period_End_10__2_Yrs_Ago	            ,
            Period_End_11__2_Yrs_Ago	            ,
            Period_End_12__2_Yrs_Ago	            ,
            Period_End_13__2_Yrs_Ago	            ,
            Period_End_1__1_Yr_Ago	            ,
            Period_End_2__1_Yr_Ago	            ,
            Period_End_3__1_Yr_Ago	            ,
            Period_End_4__1_Yr_Ago	            ,
            Period_End_5__1_Yr_Ago	            ,
            Period_End_6__1_Yr_Ago	            ,
            Period_End_7__1_Yr_Ago	            ,
            Period_End_8__1_Yr_Ago	            ,
            Period_End_9__1_Yr_Ago	            ,
            Period_End_10__1_Yr_Ago	            ,
            Period_End_11__1_Yr_Ago	            ,
            Period_End_12__1_Yr_Ago	            ,
            Period_End_13__1_Yr_Ago	            ,
            Period_End_1__Current	            ,
            Period_End_2__Current	            ,
            Period_End_3__Current	            ,
            Period_End_4__Current	            ,
            Period_End_5__Current	            ,
            Period_End_6__Current	            ,
            Period_End_7__Current	            ,
            Period_End_8__Current	            ,
            Period_End_9__Current	            ,
            Period_End_10__Current	            ,
            Period_End_11__Current	            ,
            Period_End_12__Current	            ,
            Period_End_13__Current	            ,
            Period_End_1__Future	            ,
            Period_End_2__Future	            ,
            Period_End_3__Future	            ,
            Period_End_4__Future	            ,
            Period_End_5__Future	            ,
            Period_End_6__Future	            ,
            Period_End_7__Future	            ,
            Period_End_8__Future	            ,
            Period_End_9__Future	            ,
            Period_End_10__Future	            ,
            Period_End_11__Future	            ,
            Period_End_12__Future	            ,
            Period_End_13__Future	            ,
            Period_1_Closed	            ,
            Period_2_Closed	            ,
            Period_3_Closed	            ,
            Period_4_Closed	            ,
            Period_5_Closed	            ,
            Period_6_Closed	            ,
            Period_7_Closed	            ,
            Period_8_Closed	            ,
            Period_9_Closed	            ,
            Period_10_Closed	            ,
            Period_11_Closed	            ,
            Period_12_Closed	            ,
            Period_13_Closed	            ,
            Period_14_Closed	            ,
            Period_15_Closed	            ,
            Period_16_Closed	            ,
            Period_17_Closed	            ,
            Period_18_Closed	            ,
            Period_19_Closed	            ,
            Period_20_Closed	            ,
            Period_21_Closed	            ,
            Period_22_Closed	            ,
            Period_23_Closed	            ,
            Period_24_Closed	            ,
            Period_25_Closed	            ,
            Period_26_Closed	            ,
            Partner_1	            ,
            Partner_1_Percent	            ,
            Partner_1_Ret_Earn	            ,
            Partner_2	            ,
            Partner_2_Percent	            ,
            Partner_2_Ret_Earn	            ,
            Partner_3	            ,
            Partner_3_Percent	            ,
            Partner_3_Ret_Earn	            ,
            Partner_4	            ,
            Partner_4_Percent	            ,
            Partner_4_Ret_Earn	            ,
            Partner_5	            ,
            Partner_5_Percent	            ,
            Partner_5_Ret_Earn	            ,
            Partner_6	            ,
            Partner_6_Percent	            ,
            Partner_6_Ret_Earn	            ,
            Partner_7	            ,
            Partner_7_Percent	            ,
            Partner_7_Ret_Earn	            ,
            Partner_8	            ,
            Partner_8_Percent	            ,
            Partner_8_Ret_Earn	            ,
            Partner_9	            ,
            Partner_9_Percent	            ,
            Partner_9_Ret_Earn	            ,
            Partner_10	            ,
            Partner_10_Percent	            ,
            Partner_10_Ret_Earn	            ,
            Partner_11	            ,
            Partner_11_Percent	            ,
            Partner_11_Ret_Earn	            ,
            Partner_12	            ,
            Partner_12_Percent	            ,
            Partner_12_Ret_Earn	            ,
            Partner_13	            ,
            Partner_13_Percent	            ,
            Partner_13_Ret_Earn	            ,
            Partner_14	            ,
            Partner_14_Percent	            ,
            Partner_14_Ret_Earn	            ,
            Partner_15	            ,
            Partner_15_Percent	            ,
            Partner_15_Ret_Earn	            ,
            Partner_16	            ,
            Partner_16_Percent	            ,
            Partner_16_Ret_Earn	            ,
            Partner_17	            ,
            Partner_17_Percent	            ,
            Partner_17_Ret_Earn	            ,
            Partner_18	            ,
            Partner_18_Percent	            ,
            Partner_18_Ret_Earn	            ,
            Partner_19	            ,
            Partner_19_Percent	            ,
            Partner_19_Ret_Earn	            ,
            Partner_20	            ,
            Partner_20_Percent	            ,
            Partner_20_Ret_Earn	            ,
            Partner_21	            ,
            Partner_21_Percent	            ,
            Partner_21_Ret_Earn	            ,
            Partner_22	            ,
            Partner_22_Percent	            ,
            Partner_22_Ret_Earn	            ,
            Partner_23	            ,
            Partner_23_Percent	            ,
            Partner_23_Ret_Earn	            ,
            Partner_24	            ,
            Partner_24_Percent	            ,
            Partner_24_Ret_Earn	            ,
            Partner_25	            ,
            Partner_25_Percent	            ,
            Partner_25_Ret_Earn	            ,
            Partner_26	            ,
            Partner_26_Percent	            ,
            Partner_26_Ret_Earn	            ,
            Partner_27	            ,
            Partner_27_Percent	            ,
            Partner_27_Ret_Earn	            ,
            Partner_28	            ,
            Partner_28_Percent	            ,
            Partner_28_Ret_Earn	            ,
            Partner_29	            ,
            Partner_29_Percent	            ,
            Partner_29_Ret_Earn	            ,
            Partner_30	            ,
            Partner_30_Percent	            ,
            Partner_30_Ret_Earn	            ,
            Partner_31	            ,
            Partner_31_Percent	            ,
            Partner_31_Ret_Earn	            ,
            Partner_32	            ,
            Partner_32_Percent	            ,
            Partner_32_Ret_Earn	            ,
            Partner_33	            ,
            Partner_33_Percent	            ,
            Partner_33_Ret_Earn	            ,
            Partner_34	            ,
            Partner_34_Percent	            ,
            Partner_34_Ret_Earn	            ,
            Partner_35	            ,
            Partner_35_Percent	            ,
            Partner_35_Ret_Earn	            ,
            Partner_36	            ,
            Partner_36_Percent	            ,
            Partner_36_Ret_Earn	            ,
            Partner_37	            ,
            Partner_37_Percent	            ,
            Partner_37_Ret_Earn	            ,
            Partner_38	            ,
            Partner_38_Percent	            ,
            Partner_38_Ret_Earn	            ,
            Partner_39	            ,
            Partner_39_Percent	            ,
            Partner_39_Ret_Earn	            ,
            Partner_40	            ,
            Partner_40_Percent	            ,
            Partner_40_Ret_Earn	            ,
            Partner_41	            ,
            Partner_41_Percent	            ,
            Partner_41_Ret_Earn	            ,
            Partner_42	            ,
            Partner_42_Percent	            ,
            Partner_42_Ret_Earn	            ,
            Partner_43	            ,
            Partner_43_Percent	            ,
            Partner_43_Ret_Earn	            ,
            Partner_44	            ,
            Partner_44_Percent	            ,
            Partner_44_Ret_Earn	            ,
            Partner_45	            ,
            Partner_45_Percent	            ,
            Partner_45_Ret_Earn	            ,
            Partner_46	            ,
            Partner_46_Percent	            ,
            Partner_46_Ret_Earn	            ,
            Partner_47	            ,
            Partner_47_Percent	            ,
            Partner_47_Ret_Earn	            ,
            Partner_48	            ,
            Partner_48_Percent	            ,
            Partner_48_Ret_Earn	            ,
            Partner_49	            ,
            Partner_49_Percent	            ,
            Partner_49_Ret_Earn	            ,
            Partner_50	            ,
            Partner_50_Percent	            ,
            Partner_50_Ret_Earn	            ,
            Partner_51	            ,
            Partner_51_Percent	            ,
            Partner_51_Ret_Earn	            ,
            Partner_52	            ,
            Partner_52_Percent	            ,
            Partner_52_Ret_Earn	            ,
            Partner_53	            ,
            Partner_53_Percent	            ,
            Partner_53_Ret_Earn	            ,
            Partner_54	            ,
            Partner_54_Percent	            ,
            Partner_54_Ret_Earn	            ,
            Partner_55	            ,
            Partner_55_Percent	            ,
            Partner_55_Ret_Earn	            ,
            Partner_56	            ,
            Partner_56_Percent	            ,
            Partner_56_Ret_Earn	            ,
            Partner_57	            ,
            Partner_57_Percent	            ,
            Partner_57_Ret_Earn	            ,
            Partner_58	            ,
            Partner_58_Percent	            ,
            Partner_58_Ret_Earn	            ,
            Partner_59	            ,
            Partner_59_Percent	            ,
            Partner_59_Ret_Earn	            ,
            Partner_60	            ,
            Partner_60_Percent	            ,
            Partner_60_Ret_Earn	            ,
            Partner_61	            ,
            Partner_61_Percent	            ,
            Partner_61_Ret_Earn	            ,
            Partner_62	            ,
            Partner_62_Percent	            ,
            Partner_62_Ret_Earn	            ,
            Partner_63	            ,
            Partner_63_Percent	            ,
            Partner_63_Ret_Earn	            ,
            Partner_64	            ,
            Partner_64_Percent	            ,
            Partner_64_Ret_Earn	            ,
            Partner_65	            ,
            Partner_65_Percent	            ,
            Partner_65_Ret_Earn	            ,
            Partner_66	            ,
            Partner_66_Percent	            ,
            Partner_66_Ret_Earn	            ,
            Partner_67	            ,
            Partner_67_Percent	            ,
            Partner_67_Ret_Earn	            ,
            Partner_68	            ,
            Partner_68_Percent	            ,
            Partner_68_Ret_Earn	            ,
            Partner_69	            ,
            Partner_69_Percent	            ,
            Partner_69_Ret_Earn	            ,
            Partner_70	            ,
            Partner_70_Percent	            ,
            Partner_70_Ret_Earn	            ,
            Partner_71	            ,
            Partner_71_Percent	            ,
            Partner_71_Ret_Earn	            ,
            Partner_72	            ,
            Partner_72_Percent	            ,
            Partner_72_Ret_Earn	            ,
            Partner_73	            ,
            Partner_73_Percent	            ,
            Partner_73_Ret_Earn	            ,
            Partner_74	            ,
            Partner_74_Percent	            ,
            Partner_74_Ret_Earn	            ,
            Partner_75	            ,
            Partner_75_Percent	            ,
            Partner_75_Ret_Earn	            ,
            Partner_76	            ,
            Partner_76_Percent	            ,
            Partner_76_Ret_Earn	            ,
            Partner_77	            ,
            Partner_77_Percent	            ,
            Partner_77_Ret_Earn	            ,
            Partner_78	            ,
            Partner_78_Percent	            ,
            Partner_78_Ret_Earn	            ,
            Partner_79	            ,
            Partner_79_Percent	            ,
            Partner_79_Ret_Earn	            ,
            Partner_80	            ,
            Partner_80_Percent	            ,
            Partner_80_Ret_Earn	            ,
            Partner_81	            ,
            Partner_81_Percent	            ,
            Partner_81_Ret_Earn	            ,
            Partner_82	            ,
            Partner_82_Percent	            ,
            Partner_82_Ret_Earn	            ,
            Partner_83	            ,
            Partner_83_Percent	            ,
            Partner_83_Ret_Earn	            ,
            Partner_84	            ,
            Partner_84_Percent	            ,
            Partner_84_Ret_Earn	            ,
            Partner_85	            ,
            Partner_85_Percent	            ,
            Partner_85_Ret_Earn	            ,
            Partner_86	            ,
            Partner_86_Percent	            ,
            Partner_86_Ret_Earn	            ,
            Partner_87	            ,
            Partner_87_Percent	            ,
            Partner_87_Ret_Earn	            ,
            Partner_88	            ,
            Partner_88_Percent	            ,
            Partner_88_Ret_Earn	            ,
            Partner_89	            ,
            Partner_89_Percent	            ,
            Partner_89_Ret_Earn	            ,
            Partner_90	            ,
            Partner_90_Percent	            ,
            Partner_90_Ret_Earn	            ,
            Partner_91	            ,
            Partner_91_Percent	            ,
            Partner_91_Ret_Earn	            ,
            Partner_92	            ,
            Partner_92_Percent	            ,
            Partner_92_Ret_Earn	            ,
            Partner_93	            ,
            Partner_93_Percent	            ,
            Partner_93_Ret_Earn	            ,
            Partner_94	            ,
            Partner_94_Percent	            ,
            Partner_94_Ret_Earn	            ,
            Partner_95	            ,
            Partner_95_Percent	            ,
            Partner_95_Ret_Earn	            ,
            Partner_96	            ,
            Partner_96_Percent	            ,
            Partner_96_Ret_Earn	            ,
            Partner_97	            ,
            Partner_97_Percent	            ,
            Partner_97_Ret_Earn	            ,
            Partner_98	            ,
            Partner_98_Percent	            ,
            Partner_98_Ret_Earn	            ,
            Partner_99	            ,
            Partner_99_Percent	            ,
            Partner_99_Ret_Earn	            ,
            Partner_100	            ,
            Partner_100_Percent	            ,
            Partner_100_Ret_Earn	            ,
            DP_Process_Status	            ,
            GL_RS_Enabled	            ,
		}

		/// <summary>
		/// This is the only set of columns WhereTerms can filter or search on. Adding a member here
		/// widens every string-based Add, SearchColumns and SearchAllColumns.
		/// </summary>
		public enum IndexedSQLColumns
        {
			_Id	            ,
		}

        #endregion //Enum Definitions

		#region WhereTerm

		public class WhereTerm : Sage.SQL.WhereTerm
        { 
			/// <summary>
			/// The column name is checked against IndexedSQLColumns, not SQLColumns, so only "_Id"
			/// (or a numeric string equal to its value, such as "0") is accepted. Any other name,
			/// including a real but unindexed column, makes Enum.Parse throw ArgumentException. The
			/// match is case-sensitive, and the name is re-emitted from the enum, so the text sent
			/// on is always the declared spelling.
			/// </summary>
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
			
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)	: base(column.ToString(), op, CastColumn(column, values)) {}
			
			/// <summary>
			/// This overload passes the values on unchanged. The enum-based overloads run them
			/// through CastColumn first.
			/// </summary>
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) {}
        }//WhereTerm

        #endregion WhereTerm

		#region WhereTerms

		public class WhereTerms : List<WhereTerm>
        {
            /// <summary>
            /// The default is And. A list made with the parameterless constructor combines its
            /// terms, and its nested groups, conjunctively.
            /// </summary>
            Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            List<WhereTerms> innerTerms = new List<WhereTerms>();
        
            public WhereTerms() {}
            /// <summary>
            /// The string is converted through Sage.SQL.DyadicOperator's explicit conversion. What
            /// it accepts is decided there, not here.
            /// </summary>
            public WhereTerms(string dyadicOperator) { this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator; }
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) { this.dyadic = dyadicOperator; }

            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
            }

            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
            }

            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// All other Add overloads end here, with caseSensitive false unless they pass it. The
            /// flag is set on the term after construction, before it joins the list.
            /// </summary>
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var term = new GLM_MASTER__FISCAL_CONTROLS_VIEW.WhereTerm(GLM_MASTER__FISCAL_CONTROLS_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            /// <summary>
            /// Nested groups are kept apart from the list itself. In the clause they always come
            /// after all direct terms, whatever order the calls were made in.
            /// </summary>
            public void Add(GLM_MASTER__FISCAL_CONTROLS_VIEW.WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

			/// <summary>
			/// Each column becomes a Contains test, ORed together in a new group. That group is
			/// then added as a nested group, so it is combined with the existing terms by this
			/// list's own operator. For example, under And this gives "existing AND (col1 OR
			/// col2)".
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var search = new GLM_MASTER__FISCAL_CONTROLS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);

				foreach(var column in columns)
				{
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(search);
			}

			/// <summary>
			/// These names go through the string Add path, so each must parse as an
			/// IndexedSQLColumns member or ArgumentException is thrown partway through the loop. In
			/// that case the partly built group is never added.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var search = new GLM_MASTER__FISCAL_CONTROLS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);

				foreach(var column in columns)
				{
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(search);
			}

			/// <summary>
			/// "All columns" means every member of IndexedSQLColumns, which here is only _Id, not
			/// every column of the view.
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var search = new GLM_MASTER__FISCAL_CONTROLS_VIEW.WhereTerms(Sage.SQL.DyadicOperator.Or);

				foreach(var column in (IndexedSQLColumns[])Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}

            public override string ToString()
            {
                // The check includes nested groups, because a list whose only content is added
                // through Add(WhereTerms) still has Count zero.
                if(this.Count == 0 && innerTerms.Count == 0)
                   return String.Empty;
                else
                    return String.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                List<string> terms = new List<string>();
                
                foreach(var term in this)
                    terms.Add(term.ToString());

                // Nested groups render recursively, so groups can nest to any depth, each with its
                // own operator.
                foreach (var term in innerTerms)
                    terms.Add(term.CreateClause());

                // Each term is wrapped in its own parentheses and the whole list in a second pair.
                // For example, terms a and b with And give "((a) AND (b))". The same operator
                // joins direct terms and nested groups alike.
                return String.Format("(({0}))", String.Join(String.Format(") {0} (", dyadic), terms));
            }

            /// <summary>
            /// Binding walks direct terms first and then nested groups, the same order CreateClause
            /// uses to write them. Both methods have to keep the same order.
            /// </summary>
            public void BindParameters(Sage.SQL.Command command)
            {
                foreach(var term in this)
                    term.BindParameters(command);

                foreach (var term in innerTerms)
                    term.BindParameters(command);
            }

            /// <summary>
            /// This stops at the first term that needs the declaration and searches nested groups
            /// recursively. One such term anywhere in the tree is enough.
            /// </summary>
            public bool NeedsDateNow()
            {
                foreach (var term in this)
                    if (term.NeedsDateNowDeclaration()) return true;

                foreach (var term in innerTerms)
                    if (term.NeedsDateNow()) return true;

                return false;
            }
        }//WhereTerms

        #endregion WhereTerms

		#region OrderByTerm

		public class OrderByTerm : Sage.SQL.OrderByTerm
        {
			/// <summary>
			/// Unlike WhereTerm, ordering accepts any member of SQLColumns. Enum.Parse also accepts
			/// numeric strings by declaration position, so "2" resolves to Fiscal_Entity. Unknown
			/// or wrongly cased names throw ArgumentException.
			/// </summary>
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) {}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) {}
		}//OrderByTerm

        #endregion OrderByTerm

		#region OrderByTerms

		public class OrderByTerms : List<OrderByTerm>
        {
            /// <summary>
            /// These defaults mean no paging. ToString emits OFFSET/FETCH only when Skip or Take
            /// differs from them.
            /// </summary>
            public OrderByTerms()
            {
				Skip = 0;
				Take = int.MaxValue;
                TotalRowCount = 0;
            }

            /// <summary>
            /// TotalRowCount is not set here, so it keeps the long default of 0.
            /// </summary>
            public OrderByTerms(int skip, int take)
            {
				Skip = skip;
				Take = take;
            }

			public int Skip { get; set; }
			/// <summary>
			/// Take can only be changed through the constructor or a derived class, while Skip
			/// stays writable. Paging size is fixed once the list is built.
			/// </summary>
			public int Take { get; protected set; }
			public long TotalRowCount { get;set; }

			/// <summary>
			/// This always sorts ascending. The name is still checked against SQLColumns through
			/// OrderByTerm.
			/// </summary>
			public void Add(string columnName)
			{
				this.Add(new GLM_MASTER__FISCAL_CONTROLS_VIEW.OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				this.Add(new GLM_MASTER__FISCAL_CONTROLS_VIEW.OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// The direction defaults to the string "ASC". The string is handed to the base
			/// OrderByTerm as given, without being checked here.
			/// </summary>
			public void Add(GLM_MASTER__FISCAL_CONTROLS_VIEW.SQLColumns column, string direction = "ASC")
			{
				this.Add(new GLM_MASTER__FISCAL_CONTROLS_VIEW.OrderByTerm(column, direction));
			}

			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new GLM_MASTER__FISCAL_CONTROLS_VIEW.OrderByTerm(columnName, direction));
			}

			public void Add(GLM_MASTER__FISCAL_CONTROLS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new GLM_MASTER__FISCAL_CONTROLS_VIEW.OrderByTerm(column, direction));
			}

            public override string ToString()
            {
                // With no order terms, no paging clause is written even when Skip or Take is set.
                // In T-SQL, OFFSET/FETCH is only valid after ORDER BY.
                if(this.Count == 0)
                   return String.Empty;
                else
                {
                    // Each term is rendered through its own ToString and separated by ", ", in
                    // insertion order. Earlier terms take precedence in the sort.
                    string term = String.Format("ORDER BY {0}", String.Join<OrderByTerm>(", ", this.ToArray()));

					// Either value alone triggers paging. For example, Skip 20 with the default
					// Take gives "OFFSET 20 ROWS FETCH NEXT 2147483647 ROWS ONLY". Skip 20 with
					// Take 10 gives "OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
					if(Skip != 0 || Take != int.MaxValue)
					{
						term += String.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
					}

					return term;
                }
            }
        }//OrderByTerms

        #endregion OrderByTerms

		#region SubTable

		public class SubTable : Sage.SQL.Table
		{
			 public SubTable(string name) : base(name) { }

			 /// <summary>
			 /// This implicit conversion lets a plain string be used wherever a SubTable is
			 /// expected. Each conversion creates a new instance.
			 /// </summary>
			 public static implicit operator SubTable(string subTableName)
			 {
				  return new SubTable(subTableName);
			 }
		}//SubTable

		#endregion //SubTable
	}//GLM_MASTER__FISCAL_CONTROLS_VIEW

}
