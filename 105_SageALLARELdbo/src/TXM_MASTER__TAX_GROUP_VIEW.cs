using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

using Sage.SQL;


using val = Sage.ALLAREL.dbo;

namespace Sage.ALLAREL.dbo
{
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class TXM_MASTER__TAX_GROUP_VIEW : GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        private readonly static string[] metaDataTaskPermissions = new string[] {
        "Sage.ALLAREL.dbo.TXM_MASTER__TAX_GROUP_VIEW¦UnitTest",
        "MP > Mobile Projects"};


        /// <summary>
        /// The list of SQL column names associated with this POCO. This is useful for when metadata tasks need
        /// to iterate across a list of property names and perform modifications to the POCO SQL intrinsics.
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] {
            "_Id",
            "_RowVersion",
            "Tax_Group",
            "Description",
            "Compound_Tax_Rates",
            "Total_Group_Percent",
            "State",
            "Row_ID",
        };

        /// <summary>
        /// An instance copy of <see cref="SQLColumnNames"/> such that previous <c>string[]</c> based QF predicates
        /// referencing direct SQL Column names can be updated by use of <see cref="GetSQLColumnNameFromMobilePropertyName( string )"/>.
        /// </summary>
        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

        /// <summary>
        /// Abstraction layer index into the <see cref="SQLColumnNamesList"/> (or <see cref="SQLColumnNames"/>) array.
        /// </summary>
        public enum SQLColumns
        {
            _Id = 0,
            _RowVersion,
            Tax_Group,
            Description,
            Compound_Tax_Rates,
            Total_Group_Percent,
            State,
            Row_ID,
        }

        /// <summary>
        /// Index of the columns that are indexed in the physical SQL database, and therefore
        /// available to functionality like the <see cref="TXM_MASTER__TAX_GROUP_VIEW.WhereTerms"/>.
        /// These indexes are <b>NOT</b> the same as <see cref="SQLColumns"/> above.
        /// </summary>
        public enum IndexedSQLColumns
        {
            _Id = 0,
            Tax_Group,
            Description,
            Compound_Tax_Rates,
            Total_Group_Percent,
            State,
            Row_ID,
        }



        /// <summary>
        /// Obtains the corresponding SQL column name for the given Mobile property name.<br />
        /// Example:
        /// For property <c>TaxGroup</c>, it is translated to <c>Tax_Group</c>.<br />
        /// If <paramref name="mobilePropertyName"/> is null or we cannot resolve a proper SQL Column name from it,
        /// it is returned unchanged.
        /// </summary>
        /// <param name="mobilePropertyName"></param>
        /// <returns></returns>
        public static string GetSQLColumnNameFromMobilePropertyName( string mobilePropertyName )
        {
            switch( mobilePropertyName )
            {
                //Unique columns
                case "TaxGroup":
                    return "Tax_Group";
                case "CompoundTaxRates":
                    return "Compound_Tax_Rates";
                case "TotalGroupPercent":
                    return "Total_Group_Percent";

                //Common properties
                default:
                    return mobilePropertyName;
            }
        }

        #region Property information
        public static bool IsPropertyIndexedInSQL( string mobilePropertyName )
        {
            string nameInSQL = GetSQLColumnNameFromMobilePropertyName( mobilePropertyName );
            switch( nameInSQL )
            {
                case "Row_ID":
                    return true;
                case "Tax_Group":
                    return true;
                case "Description":
                    return true;
                case "Compound_Tax_Rates":
                    return true;
                case "Total_Group_Percent":
                    return true;
                case "State":
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region Data Members
        [JsonIgnore]
        public string Tax_Group
        {
            get
            {
                return this._Tax_Group;
            }
            set
            {
                if( value != null && value.Length > 11 )
                    throw new ArgumentOutOfRangeException( "Tax_Group", "Sage.ALLAREL.dbo.TXM_MASTER__TAX_GROUP_VIEW.Tax_Group.Length cannot be greater than 11." );
                this._Tax_Group = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        private string _Tax_Group;

        /// <summary>
        /// There is a low-level mapping from this property to <see cref="Tax_Group"/>.<br />
        /// This property may cause an error at a lower level of execution if bound to a query.<br />
        /// Please ensure you bind to the lower-level property.
        /// </summary>
        public string TaxGroup
        {
            get
            {
                return Tax_Group;
            }
            set
            {
                Tax_Group = value;
            }
        }


        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if( value != null && value.Length > 35 )
                    throw new ArgumentOutOfRangeException( "Description", "Sage.ALLAREL.dbo.TXM_MASTER__TAX_GROUP_VIEW.Description.Length cannot be greater than 35." );
                this._Description = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        private string _Description;


        [JsonIgnore]
        public bool? Compound_Tax_Rates
        {
            get
            {
                return this._Compound_Tax_Rates;
            }
            set
            {
                this._Compound_Tax_Rates = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        private bool? _Compound_Tax_Rates;

        /// <summary>
        /// There is a low-level mapping from this property to <see cref="Compound_Tax_Rates"/>.<br />
        /// This property may cause an error at a lower level of execution if bound to a query.<br />
        /// Please ensure you bind to the lower-level property.
        /// </summary>
        public bool? CompoundTaxRates
        {
            get
            {
                return Compound_Tax_Rates;
            }
            set
            {
                Compound_Tax_Rates = value;
            }
        }


        [JsonIgnore]
        public decimal? Total_Group_Percent
        {
            get
            {
                return this._Total_Group_Percent;
            }
            set
            {
                this._Total_Group_Percent = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        private decimal? _Total_Group_Percent;

        /// <summary>
        /// There is a low-level mapping from this property to <see cref="Total_Group_Percent"/>.<br />
        /// This property may cause an error at a lower level of execution if bound to a query.<br />
        /// Please ensure you bind to the lower-level property.
        /// </summary>
        public decimal? TotalGroupPercent
        {
            get
            {
                return Total_Group_Percent;
            }
            set
            {
                Total_Group_Percent = value;
            }
        }



        /// <summary>
        /// State code
        /// </summary>
        /// <remarks>
        /// C#:  public string State { get; set; }
        /// </remarks>
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                if( value != null && value.Length > 25 )
                    throw new ArgumentOutOfRangeException( "State", "Sage.ALLAREL.dbo.TXM_MASTER__TAX_GROUP_VIEW.State.Length cannot be greater than 25." );
                this._State = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        private string _State;


        /// <summary>
        /// Used to indtentify a unique row. Read-Only
        /// </summary>
        /// <remarks>
        /// C#:  public string Row_ID { get; set; }
        /// </remarks>
        public string Row_ID
        {
            get
            {
                return this._Row_ID;
            }
            set
            {
                if( value != null && value.Length > 41 )
                    throw new ArgumentOutOfRangeException( "Row_ID", "Sage.ALLAREL.dbo.TXM_MASTER__TAX_GROUP_VIEW.Row_ID.Length cannot be greater than 41." );
                this._Row_ID = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        private string _Row_ID;
        #endregion

        #region Query Method Accessors

        #region By none
        /// <summary>
        /// Primary SELECT.<br />
        /// Select from the skip index a certain number of rows.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="skip">Denotes the pagination start <c>OFFSET</c>. Must be >= 0.</param>
        /// <param name="take">Denotes the pagination <c>NEXT</c>. Must be >= 1.</param>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦S]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// Primary SELECT.<br />
        /// Select from the skip index a certain number of rows.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="skip">Denotes the pagination start <c>OFFSET</c>. Must be >= 0.</param>
        /// <param name="take">Denotes the pagination <c>NEXT</c>. Must be >= 1.</param>
        public static List<val.TXM_MASTER__TAX_GROUP_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<val.TXM_MASTER__TAX_GROUP_VIEW> result = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦S]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }

        /// <summary>
        /// WITH CONTENT OR PRIMARY KEY<br />
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="id">Uniquely identifies a unique row in the table.</param>
        public static TXM_MASTER__TAX_GROUP_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("_Id", id);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦_Id]") )
                {
                    if( reader.HasRows && reader.Read() )
                    {
                        val.TXM_MASTER__TAX_GROUP_VIEW result = new val.TXM_MASTER__TAX_GROUP_VIEW();
                        Read( reader, result );
                        return result;
                    }
                }
            }
            return null;
        }
        #endregion

        #region By Tax_Group
        public static PrimaryKeyContainer Select_By_Tax_Group(Transaction transaction, string Tax_Group, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Tax_Group", Tax_Group);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Tax_Group]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By Description
        public static PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Description]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By Compound_Tax_Rates
        public static PrimaryKeyContainer Select_By_Compound_Tax_Rates(Transaction transaction, bool? Compound_Tax_Rates, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Compound_Tax_Rates", Compound_Tax_Rates);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Compound_Tax_Rates]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By Total_Group_Percent
        public static PrimaryKeyContainer Select_By_Total_Group_Percent(Transaction transaction, decimal? Total_Group_Percent, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Total_Group_Percent", Total_Group_Percent);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Total_Group_Percent]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By State
        public static PrimaryKeyContainer Select_By_State(Transaction transaction, string State, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("State", State);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦State]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By Row_ID
        /// <summary>
        /// WITH CONTENT OR PRIMARY KEY<br />
        /// Used to indtentify a unique row. Read-Only<br />
        /// We can only return one row since Row_ID is a uniquely-indexed column.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="Row_ID">Used to indtentify a unique row. Read-Only</param>
        public static TXM_MASTER__TAX_GROUP_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Row_ID]") )
                {
                    if( reader.HasRows && reader.Read() )
                    {
                        val.TXM_MASTER__TAX_GROUP_VIEW result = new val.TXM_MASTER__TAX_GROUP_VIEW();
                        Read( reader, result );
                        return result;
                    }
                }
            }
            return null;
        }
        #endregion

        #region By Tax_Group
        public static List<val.TXM_MASTER__TAX_GROUP_VIEW> SelectList_By_Tax_Group(Transaction transaction, string Tax_Group, int skip = 0, int take = int.MaxValue)
        {
            List<val.TXM_MASTER__TAX_GROUP_VIEW> result = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Tax_Group", Tax_Group);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Tax_Group]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By Description
        public static List<val.TXM_MASTER__TAX_GROUP_VIEW> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            List<val.TXM_MASTER__TAX_GROUP_VIEW> result = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Description]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By Compound_Tax_Rates
        public static List<val.TXM_MASTER__TAX_GROUP_VIEW> SelectList_By_Compound_Tax_Rates(Transaction transaction, bool? Compound_Tax_Rates, int skip = 0, int take = int.MaxValue)
        {
            List<val.TXM_MASTER__TAX_GROUP_VIEW> result = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Compound_Tax_Rates", Compound_Tax_Rates);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Compound_Tax_Rates]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By Total_Group_Percent
        public static List<val.TXM_MASTER__TAX_GROUP_VIEW> SelectList_By_Total_Group_Percent(Transaction transaction, decimal? Total_Group_Percent, int skip = 0, int take = int.MaxValue)
        {
            List<val.TXM_MASTER__TAX_GROUP_VIEW> result = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Total_Group_Percent", Total_Group_Percent);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦Total_Group_Percent]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        #region By State
        public static List<val.TXM_MASTER__TAX_GROUP_VIEW> SelectList_By_State(Transaction transaction, string State, int skip = 0, int take = int.MaxValue)
        {
            List<val.TXM_MASTER__TAX_GROUP_VIEW> result = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("State", State);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using( Reader reader = command.ExecuteStoredProcedure("[dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦State]") )
                {
                    if( reader.HasRows )
                        Read( reader, result );
                }
            }
            return result;
        }
        #endregion
        /// <summary>
        /// WITH CONTENT OR PRIMARY KEY<br />
        /// This method addresses an edge case where queries would indeed return a multitude of primary keys,
        /// but binding the ORDER BY to the query would require sorting at the lower-level before performing final selection.
        /// There is an IDS playback at the end requesting full row information in the same order as the query results
        /// (i.e. the same order as was done at the lower level).<br />
        /// </summary>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using( Command command = transaction.CreateCommand() )
            {
                if(null == whereTerms)
                    whereTerms = new WhereTerms();
                if(null == orderBy)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add(nameof(SQLColumns._Id));
                }
                bool calculateTotal = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);
                string DateNow = string.Empty;
                if(whereTerms.NeedsDateNow())
                    DateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                string TotalQuery = string.Empty;
                if(calculateTotal)
                    TotalQuery = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[TXM_MASTER__TAX_GROUP_VIEW] {0};", whereTerms);
                string query = string.Format(
                    @"{2}
{3}
DECLARE @_Ids [dbo].[TXM_MASTER__TAX_GROUP_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[TXM_MASTER__TAX_GROUP_VIEW] {0} {1};
EXEC [dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, DateNow, TotalQuery);
                query = transaction.Connection.Database.AdjustCollation(query);
                using( Reader reader = command.ExecuteQuery(query) )
                {
                    if(calculateTotal)
                    {
                        if(reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if(reader.NextResult() && reader.HasRows) //Should not fail, but to be safe we should check
                            Read( reader, result );
                    }
                    else
                    {
                        if( reader.HasRows )
                            Read( reader, result );
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// WITH CONTENT OR PRIMARY KEY<br />
        /// This method addresses an edge case where queries would indeed return a multitude of primary keys,
        /// but binding the ORDER BY to the query would require sorting at the lower-level before performing final selection.
        /// There is an IDS playback at the end requesting full row information in the same order as the query results
        /// (i.e. the same order as was done at the lower level).<br />
        /// </summary>
        public static List<val.TXM_MASTER__TAX_GROUP_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<val.TXM_MASTER__TAX_GROUP_VIEW> result = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            using( Command command = transaction.CreateCommand() )
            {
                if(null == whereTerms)
                    whereTerms = new WhereTerms();
                if(null == orderBy)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add(nameof(SQLColumns._Id));
                }
                bool calculateTotal = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);
                string DateNow = string.Empty;
                if(whereTerms.NeedsDateNow())
                    DateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                string TotalQuery = string.Empty;
                if(calculateTotal)
                    TotalQuery = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[TXM_MASTER__TAX_GROUP_VIEW] {0};", whereTerms);
                string query = string.Format(
                    @"{2}
{3}
DECLARE @_Ids [dbo].[TXM_MASTER__TAX_GROUP_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[TXM_MASTER__TAX_GROUP_VIEW] {0} {1};
EXEC [dbo].[TXM_MASTER__TAX_GROUP_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, DateNow, TotalQuery);
                query = transaction.Connection.Database.AdjustCollation(query);
                using( Reader reader = command.ExecuteQuery(query) )
                {
                    if(calculateTotal)
                    {
                        if(reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if(reader.NextResult() && reader.HasRows) //Should not fail, but to be safe we should check
                            Read( reader, result );
                    }
                    else
                    {
                        if( reader.HasRows )
                            Read( reader, result );
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// WITH CONTENT OR PRIMARY KEY<br />
        /// Same as <see cref="SelectList_WithCriteriaOrderBy"/>, wrapped in an <see cref="EnhancedList"/> carrying the total row count.
        /// Without an ORDER BY, the rows are sorted by <c>_Id</c> ascending.<br />
        /// </summary>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if(null == orderBy)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(TXM_MASTER__TAX_GROUP_VIEW.SQLColumns._Id, OrderByDirection.Ascending);
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// WITH CONTENT OR PRIMARY KEY<br />
        /// This request is similar to the other SelectList_WithCriteriaOrderBy but is usably by grid decorators. It performs a search
        /// against the string criteria given, which will be done against the given search columns.
        /// It will select columns in the same order as was done at the low-level.<br />
        /// </summary>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {            
            Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            List<string> splitCriteria = regex.Matches( criteria )
                                           .Cast<Match>()
                                           .Where(m => m.Groups["match"].Success)
                                           .Select(m => m.Groups["match"].Value)
                                           .ToList();

            WhereTerms innerSearchTerms = new WhereTerms(DyadicOperator.Or);
            foreach(IndexedSQLColumns column in searchColumns)
            {
                WhereTerms andTerms = new WhereTerms(DyadicOperator.And);
                foreach(string term in splitCriteria.Where(x => !string.IsNullOrEmpty(x)))
                {
                    andTerms.Add(column, ComparisonOperator.Contains, term);
                }
                innerSearchTerms.Add(andTerms);
            }

            WhereTerms joinedTerms = new WhereTerms(DyadicOperator.And);
            if (null != whereTerms && whereTerms.ToString().Length > 0)
                joinedTerms.Add(whereTerms);
            if (0 < searchColumns.Count && splitCriteria.Any(x => !string.IsNullOrEmpty(x)))
                joinedTerms.Add(innerSearchTerms);

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, joinedTerms, orderBy);
        }

        /// <summary>
        /// Obtains the _Id of the row with the given Row_ID.
        /// </summary>
        public static Guid Get_Id(Transaction transaction, string rowId)
        {
            using( Command command = transaction.CreateCommand() )
            {
                command.SetParameter("Row_ID", rowId);
                return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[TXM_MASTER__TAX_GROUP_VIEW] WHERE [Row_ID] = @Row_ID;");
            }
        }

        /// <summary>
        /// Selects the number of rows in the data-store constrained by the given criteria.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="whereTerms">The parameterized criteria denoting the contraints.</param>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using( Command command = transaction.CreateCommand() )
            {
                if(null == whereTerms)
                    whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string query = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[TXM_MASTER__TAX_GROUP_VIEW] {0};", whereTerms);
                if(whereTerms.NeedsDateNow())
                    query = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                query = transaction.Connection.Database.AdjustCollation(query);
                return (long)command.ExecuteScalar(query);
            }
        }

        /// <summary>
        /// Determines if any row exists in the data-store constrained by the given criteria.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <param name="whereTerms">The parameterized criteria denoting the contraints.</param>
        /// <returns></returns>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using( Command command = transaction.CreateCommand() )
            {
                if(null == whereTerms)
                    whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string query = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[TXM_MASTER__TAX_GROUP_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if(whereTerms.NeedsDateNow())
                    query = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                query = transaction.Connection.Database.AdjustCollation(query);
                return (bool)command.ExecuteScalar(query);
            }
        }
        #endregion

        #region Reading
        //We need to break out the individual fields, since any Nullables and Enums need special handling on readback
        public static void Read(Reader reader, val.TXM_MASTER__TAX_GROUP_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if( !reader.IsDBNull( columnIndex ) )
                item.Tax_Group = reader.GetString(columnIndex);
            else
                item.Tax_Group = null;
            columnIndex++;
            if( !reader.IsDBNull( columnIndex ) )
                item.Description = reader.GetString(columnIndex);
            else
                item.Description = null;
            columnIndex++;
            if( !reader.IsDBNull( columnIndex ) )
                item.Compound_Tax_Rates = reader.GetBoolean(columnIndex);
            else
                item.Compound_Tax_Rates = null;
            columnIndex++;
            if( !reader.IsDBNull( columnIndex ) )
                item.Total_Group_Percent = reader.GetDecimal(columnIndex);
            else
                item.Total_Group_Percent = null;
            columnIndex++;
            if( !reader.IsDBNull( columnIndex ) )
                item.State = reader.GetString(columnIndex);
            else
                item.State = null;
            columnIndex++;
            if( !reader.IsDBNull( columnIndex ) )
                item.Row_ID = reader.GetString(columnIndex);
            else
                item.Row_ID = null;
            columnIndex++;

            reader.Command.Transaction.EnrollRecord( item );
        }
        public static void Read(Reader reader, val.TXM_MASTER__TAX_GROUP_VIEW item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while( reader.Read() )
            {
                int columnIndex = 0;
                val.TXM_MASTER__TAX_GROUP_VIEW item = new val.TXM_MASTER__TAX_GROUP_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add((val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey)item._Id, item);
            }
            result._Dirty = false;
        }
        public static void Read(Reader reader, List<val.TXM_MASTER__TAX_GROUP_VIEW> orderedResult)
        {
            while( reader.Read() )
            {
                int columnIndex = 0;
                val.TXM_MASTER__TAX_GROUP_VIEW item = new val.TXM_MASTER__TAX_GROUP_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
        #endregion
        #region Column Casting
        static object[] CastColumn(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns column, object[] values)
        {
            List<object> castedValues = new List<object>(values.Length);
            foreach(object o in values)
            {
                switch(column)
                {
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Tax_Group:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Description:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Compound_Tax_Rates:
                        castedValues.Add(Convert.ToBoolean(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Total_Group_Percent:
                        castedValues.Add(Convert.ToDecimal(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.State:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Row_ID:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    default:
                        castedValues.Add(o);
                        break;
                }
            }
            return castedValues.ToArray();
        }
        static object[] CastColumn(val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns column, object[] values)
        {
            List<object> castedValues = new List<object>(values.Length);
            foreach(object o in values)
            {
                switch(column)
                {
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns._Id:
                        castedValues.Add(Guid.Parse(o.ToString()));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Tax_Group:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Description:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Compound_Tax_Rates:
                        castedValues.Add(Convert.ToBoolean(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Total_Group_Percent:
                        castedValues.Add(Convert.ToDecimal(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.State:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Row_ID:
                        castedValues.Add(Convert.ToString(o));
                        break;
                    default:
                        castedValues.Add(o);
                        break;
                }
            }
            return castedValues.ToArray();
        }
        #endregion

        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey other) : base(other) { }
            public PrimaryKey(val.TXM_MASTER__TAX_GROUP_VIEW item) : base(item) { }
            public PrimaryKey(Guid id) : base(id) { }

            public static implicit operator val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey(Guid id)
            {
                return new val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey(id);
            }
            public static implicit operator Guid(val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey key)
            {
                return key.Id;
            }
            public static implicit operator val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey(val.TXM_MASTER__TAX_GROUP_VIEW item)
            {
                return new val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey(item._Id);
            }
        }
        /// <summary>
        /// Main way to retrieve data from SELECT queries. Depending on the query, the content may either be enrolled
        /// and modifiable, or the container may only store PK's with the underlying content.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey, val.TXM_MASTER__TAX_GROUP_VIEW>
        {
            private bool _dirty;
            private List<val.TXM_MASTER__TAX_GROUP_VIEW> _deleted = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            /// <summary>
            /// Blank constructor.
            /// </summary>
            public PrimaryKeyContainer() { }

            /// <summary>
            /// Converts the result to a List of TXM_MASTER__TAX_GROUP_VIEW
            /// </summary>
            public List<val.TXM_MASTER__TAX_GROUP_VIEW> ToList()
            {
                return Values.ToList();
            }
            /// <summary>
            /// The total count of all rows in the database which constraint with the given parameters.
            /// If no corresponding SELECT request is made, this will be null.
            /// </summary>
            public int? TotalCount { get; set; }
            /// <summary>
            /// <c>true</c> if any content has been modified, false otherwise.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    foreach(val.TXM_MASTER__TAX_GROUP_VIEW item in this.Values)
                    {
                        if(item._Dirty)
                            return true;
                    }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }
            /// <summary>
            /// Ensure all content is enrolled in the specified transaction.
            /// </summary>
            /// <param name="transaction"></param>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach(val.TXM_MASTER__TAX_GROUP_VIEW value in this.Values)
                    transaction.EnrollRecord(value);
            }
            /// <summary>
            /// Adds content with the given PK.
            /// </summary>
            /// <param name="key">The PK of <c>item</c>.</param>
            /// <param name="item">Content object reference.</param>
            public void Add(val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey key, val.TXM_MASTER__TAX_GROUP_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }
            /// <summary>
            /// Adds content. PK is automatically generated from the content.
            /// </summary>
            /// <param name="item">Content object reference.</param>
            public void Add( val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                base.Add(new val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey(item), item);
                _dirty = true;
            }
            /// <summary>
            /// Clears the container of content.
            /// 
            /// NOTE: This will cause all existing content to be marked for DELETE upon transaction commit.
            /// </summary>
            public new void Clear()
            {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }
            /// <summary>
            /// Removed an item from the container by its PK.
            /// 
            /// NOTE: This will cause all existing content to be marked for DELETE upon transaction commit.
            /// </summary>
            public new bool Remove( val.TXM_MASTER__TAX_GROUP_VIEW.PrimaryKey key )
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }
        /// <summary>
        /// Enhanced listing encaspulation with a TotalRowCount allowing for abstract paging of large amounts of data. Also doubles as a
        /// standard list and can be used in place of. Converts to <c>List&lt;TXM_MASTER__TAX_GROUP_VIEW&gt;</c>.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>
            /// Internal content list.
            /// </summary>
            public readonly List<val.TXM_MASTER__TAX_GROUP_VIEW> list = new List<val.TXM_MASTER__TAX_GROUP_VIEW>();
            public EnhancedList() { }
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
            public EnhancedList( List<val.TXM_MASTER__TAX_GROUP_VIEW> other )
            {
                list = other;
            }

            #region List Members
            public void Add( val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                this.list.Add(item);
            }
            public void AddRange( IEnumerable<val.TXM_MASTER__TAX_GROUP_VIEW> items )
            {
                this.list.AddRange(items);
            }
            public int BinarySearch( val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                return list.BinarySearch(item);
            }
            public int BinarySearch( val.TXM_MASTER__TAX_GROUP_VIEW item, IComparer<val.TXM_MASTER__TAX_GROUP_VIEW> comparer )
            {
                return list.BinarySearch(item, comparer);
            }
            public int BinarySearch( int index, int count, val.TXM_MASTER__TAX_GROUP_VIEW item, IComparer<val.TXM_MASTER__TAX_GROUP_VIEW> comparer )
            {
                return list.BinarySearch(index, count, item, comparer);
            }
            public int Capacity
            {
                get
                {
                    return list.Capacity;
                }
                set
                {
                    list.Capacity = value;
                }
            }
            public void Clear()
            {
                list.Clear();
            }
            public bool Contains( val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                return list.Contains(item);
            }
            public void CopyTo( val.TXM_MASTER__TAX_GROUP_VIEW[] array )
            {
                list.CopyTo(array);
            }
            public void CopyTo( val.TXM_MASTER__TAX_GROUP_VIEW[] array, int arrayIndex )
            {
                list.CopyTo(array, arrayIndex);
            }
            public void CopyTo( int index, val.TXM_MASTER__TAX_GROUP_VIEW[] array, int arrayIndex, int count )
            {
                list.CopyTo(index, array, arrayIndex, count);
            }
            public int Count
            {
                get
                {
                    return list.Count;
                }
            }
            public bool Exists( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.Exists(match);
            }
            public val.TXM_MASTER__TAX_GROUP_VIEW Find( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.Find(match);
            }
            public List<val.TXM_MASTER__TAX_GROUP_VIEW> FindAll( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindAll(match);
            }
            public int FindIndex( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindIndex(match);
            }
            public int FindIndex( int startIndex, Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindIndex(startIndex, match);
            }
            public int FindIndex( int startIndex, int count, Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindIndex(startIndex, count, match);
            }
            public val.TXM_MASTER__TAX_GROUP_VIEW FindLast( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindLast(match);
            }
            public int FindLastIndex( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindLastIndex(match);
            }
            public int FindLastIndex( int startIndex, Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindLastIndex(startIndex, match);
            }
            public int FindLastIndex( int startIndex, int count, Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.FindLastIndex(startIndex, count, match);
            }
            public void ForEach( Action<val.TXM_MASTER__TAX_GROUP_VIEW> action )
            {
                list.ForEach(action);
            }
            public List<val.TXM_MASTER__TAX_GROUP_VIEW>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
            public List<val.TXM_MASTER__TAX_GROUP_VIEW> GetRange( int index, int count )
            {
                return list.GetRange(index, count);
            }
            public int IndexOf( val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                return list.IndexOf(item);
            }
            public int IndexOf( val.TXM_MASTER__TAX_GROUP_VIEW item, int index )
            {
                return list.IndexOf(item, index);
            }
            public int IndexOf( val.TXM_MASTER__TAX_GROUP_VIEW item, int index, int count )
            {
                return list.IndexOf(item, index, count);
            }
            public void Insert( int index, val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                list.Insert(index, item);
            }
            public void InsertRange( int index, IEnumerable<val.TXM_MASTER__TAX_GROUP_VIEW> collection )
            {
                list.InsertRange(index, collection);
            }
            public int LastIndexOf( val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                return list.LastIndexOf(item);
            }
            public int LastIndexOf( val.TXM_MASTER__TAX_GROUP_VIEW item, int index )
            {
                return list.LastIndexOf(item, index);
            }
            public int LastIndexOf( val.TXM_MASTER__TAX_GROUP_VIEW item, int index, int count )
            {
                return list.LastIndexOf(item, index, count);
            }
            public bool Remove( val.TXM_MASTER__TAX_GROUP_VIEW item )
            {
                return list.Remove(item);
            }
            public int RemoveAll( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.RemoveAll(match);
            }
            public void RemoveAt( int index )
            {
                list.RemoveAt(index);
            }
            public void RemoveRange( int index, int count )
            {
                list.RemoveRange(index, count);
            }
            public void Reverse()
            {
                list.Reverse();
            }
            public void Reverse( int index, int count )
            {
                list.Reverse(index, count);
            }
            public void Sort()
            {
                list.Sort();
            }
            public void Sort( Comparison<val.TXM_MASTER__TAX_GROUP_VIEW> comparison )
            {
                list.Sort(comparison);
            }
            public void Sort( IComparer<val.TXM_MASTER__TAX_GROUP_VIEW> comparer )
            {
                list.Sort(comparer);
            }
            public void Sort( int index, int count, IComparer<val.TXM_MASTER__TAX_GROUP_VIEW> comparer )
            {
                list.Sort(index, count, comparer);
            }
            public val.TXM_MASTER__TAX_GROUP_VIEW[] ToArray()
            {
                return list.ToArray();
            }
            public void TrimExcess()
            {
                list.TrimExcess();
            }
            public bool TrueForAll( Predicate<val.TXM_MASTER__TAX_GROUP_VIEW> match )
            {
                return list.TrueForAll(match);
            }

            public static implicit operator List<val.TXM_MASTER__TAX_GROUP_VIEW>(EnhancedList eList)
            {
                return eList.list;
            }
            #endregion

            public long TotalRowCount { get; set; }
        }

        #region SQL Column Smart Enum
        /// <summary>
        /// Use this class to obtain SQL Column information.
        /// </summary>
        public class ColumnInformation
        {
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns)Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns), columnName, ignoreCase));
            }
            public static Column GetFromEnum(val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns column)
            {
                switch(column)
                {
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns._Id:
                        return _Id;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns._RowVersion:
                        return _RowVersion;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Tax_Group:
                        return Tax_Group;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Description:
                        return Description;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Compound_Tax_Rates:
                        return Compound_Tax_Rates;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Total_Group_Percent:
                        return Total_Group_Percent;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.State:
                        return State;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }
            public static Column GetFromIndexedEnum(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns column)
            {
                switch(column)
                {
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns._Id:
                        return _Id;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Tax_Group:
                        return Tax_Group;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Description:
                        return Description;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Compound_Tax_Rates:
                        return Compound_Tax_Rates;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Total_Group_Percent:
                        return Total_Group_Percent;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.State:
                        return State;
                    case val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
            public static readonly Column Tax_Group = new Column("Tax_Group", Datatype.NVarchar, true, 0, 11);
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 35);
            public static readonly Column Compound_Tax_Rates = new Column("Compound_Tax_Rates", Datatype.Bit, true);
            public static readonly Column Total_Group_Percent = new Column("Total_Group_Percent", Datatype.Decimal, true);
            public static readonly Column State = new Column("State", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
        }
        #endregion
        #region Query support
        /// <summary>
        /// Class that represents one where clause term in a series of arguments passed to a _WithCriteria query.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>
            /// Creates a where clause on the given parameter.
            /// </summary>
            /// <param name="column">The column given as a string.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public WhereTerm( string column, string op, params object[] values ) : base(Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), column).ToString(), op, val.TXM_MASTER__TAX_GROUP_VIEW.CastColumn((val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns)Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), column), values))
            {
            }
            /// <summary>
            /// Creates a where clause on the given parameter.
            /// </summary>
            /// <param name="column">The column given as a string.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public WhereTerm( string column, ComparisonOperator op, params object[] values ) : base(Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), column).ToString(), op, val.TXM_MASTER__TAX_GROUP_VIEW.CastColumn((val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns)Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), column), values))
            {
            }
            /// <summary>
            /// Creates a where clause on the given parameter.
            /// </summary>
            /// <param name="column">The column given as an enum.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public WhereTerm( IndexedSQLColumns column, ComparisonOperator op, params object[] values ) : base(column.ToString(), op, val.TXM_MASTER__TAX_GROUP_VIEW.CastColumn(column, values))
            {
            }
            /// <summary>
            /// Creates a where clause on the given parameter.
            /// </summary>
            /// <param name="column">The column given as a non-enumerated Column.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public WhereTerm( Column column, ComparisonOperator op, params object[] values ) : base(column, op, values)
            {
            }
        }
        public class WhereTerms : List<val.TXM_MASTER__TAX_GROUP_VIEW.WhereTerm>
        {
            DyadicOperator dyadic = DyadicOperator.And;
            List<TXM_MASTER__TAX_GROUP_VIEW.WhereTerms> innerTerms = new List<WhereTerms>();

            /// <summary>
            /// Constructs a <c>WhereTerms</c> template class. Template defaults to use <c>DyadicOperator.And</c>.
            /// </summary>
            public WhereTerms() : base() { }
            /// <summary>
            /// Constructs a <c>WhereTerms</c> template class. Template uses
            /// the given <paramref name="dyadicOperator"/>.
            /// </summary>
            public WhereTerms(string dyadicOperator) : base()
            {
                this.dyadic = (DyadicOperator)dyadicOperator;
            }
            /// <summary>
            /// Constructs a <c>WhereTerms</c> template class. Template uses
            /// the given <paramref name="dyadicOperator"/>.
            /// </summary>
            public WhereTerms(DyadicOperator dyadicOperator) : base()
            {
                this.dyadic = dyadicOperator;
            }

            /// <summary>
            /// Adds a clause on a column using a string for the column name.
            /// </summary>
            /// <param name="columnName">The column given as a string.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add(string columnName, string op, params object[] values)
            {
                Add((val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns)Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), columnName),
                    (ComparisonOperator)op,
                    false,
                    values);
            }
            /// <summary>
            /// Adds a clause on a column using a string for the column name.
            /// </summary>
            /// <param name="columnName">The column given as a string.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add( string columnName, ComparisonOperator op, params object[] values )
            {
                Add((val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns)Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), columnName),
                    op,
                    false,
                    values);
            }
            /// <summary>
            /// Adds a clause on a column using a string for the column name.
            /// </summary>
            /// <param name="columnName">The column given as a string.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="caseSensitive">Whether or not to perform a case-sensitive comparison.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add( string columnName, string op, bool caseSensitive, params object[] values )
            {
                Add((val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns)Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), columnName), 
                    (ComparisonOperator)op,
                    caseSensitive,
                    values);
            }
            /// <summary>
            /// Adds a clause on a column using a string for the column name.
            /// </summary>
            /// <param name="columnName">The column given as a string.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="caseSensitive">Whether or not to perform a case-sensitive comparison.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add( string columnName, ComparisonOperator op, bool caseSensitive, params object[] values )
            {
                Add((val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns)Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            /// <summary>
            /// Adds a clause on a column.
            /// </summary>
            /// <param name="column">The column.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add( IndexedSQLColumns column, string op, params object[] values )
            {
                Add(column, (ComparisonOperator)op, false, values);
            }
            /// <summary>
            /// Adds a clause on a column.
            /// </summary>
            /// <param name="column">The column.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add( IndexedSQLColumns column, ComparisonOperator op, params object[] values )
            {
                Add(column, op, false, values);
            }
            /// <summary>
            /// Adds a clause on a column.
            /// </summary>
            /// <param name="column">The column.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="caseSensitive">Whether or not to perform a case-sensitive comparison.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }
            /// <summary>
            /// Adds a clause on a column.
            /// </summary>
            /// <param name="column">The column.</param>
            /// <param name="op">The operator of the term.</param>
            /// <param name="caseSensitive">Whether or not to perform a case-sensitive comparison.</param>
            /// <param name="values">Zero or more values to populate the terms operator.</param>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                WhereTerm term = new WhereTerm(val.TXM_MASTER__TAX_GROUP_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }
            /// <summary>
            /// Adds an inner term. This is necessary for when additional information needs to occur inside
            /// a where statement (such as nested Or statements).
            /// </summary>
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }
            /// <summary>
            /// Creates a set of where clause terms based on the given columns.
            /// This will automatically build a WhereTerms (non single term) with <c>DyadicOperator.Or</c> between the individual terms
            /// and use a <c>ComparisonOperator.Contains</c> on the column values.
            /// </summary>
            /// <param name="criteria">The text to search on.</param>
            /// <param name="caseSensitive">True if the comparison should be case-sensitive.</param>
            /// <param name="columns">Zero or more columns to build Or terms on.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns )
            {
                WhereTerms ors = new WhereTerms( DyadicOperator.Or );
                foreach( IndexedSQLColumns column in columns )
                {
                    ors.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(ors);
            }
            /// <summary>
            /// Creates a set of where clause terms based on the given column names as strings.
            /// This will automatically build a WhereTerms (non single term) with <c>DyadicOperator.Or</c> between the individual terms
            /// and use a <c>ComparisonOperator.Contains</c> on the column values.
            /// </summary>
            /// <param name="criteria">The text to search on.</param>
            /// <param name="caseSensitive">True if the comparison should be case-sensitive.</param>
            /// <param name="columns">Zero or more columns to build Or terms on.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms ors = new WhereTerms(DyadicOperator.Or);
                foreach(string columnName in columns)
                {
                    ors.Add(columnName, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(ors);
            }
            /// <summary>
            /// Builds a set of where clause terms with <c>DyadicOperator.Or</c> between the individual terms
            /// and a <c>ComparisonOperator.Contains</c> on every indexed column.
            /// </summary>
            /// <param name="criteria">The text to search on.</param>
            /// <param name="caseSensitive">True if the comparison should be case-sensitive.</param>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms ors = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    ors.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(ors);
            }
            /// <summary>
            /// Converts the entire WhereTerms into a proper SQL WHERE Clause.
            /// </summary>
            public override string ToString()
            {
                if(Count == 0 && innerTerms.Count == 0)
                    return string.Empty;
                return string.Format(@"WHERE (({0}))", CreateClause());
            }

            /// <summary>
            /// Converts the WhereTerms Terms into a WHERE clause <em>without</em> the prefix of 'WHERE'.
            /// </summary>
            public string CreateClause()
            {
                List<string> terms = new List<string>();
                foreach( WhereTerm term in this )
                    terms.Add(term.ToString());
                foreach( WhereTerms inner in innerTerms )
                    terms.Add(inner.CreateClause());
                return string.Format(@"(({0}))", string.Join(string.Format(@") {0} (", dyadic), terms));
            }
            /// <summary>
            /// Binds all parameters used in this WHERE Clause to the given command.
            /// </summary>
            /// <param name="command">A command on which to bind the parameter.</param>
            public void BindParameters( Command command )
            {
                foreach( WhereTerm term in this )
                    term.BindParameters(command);
                foreach( var inner in innerTerms )
                    inner.BindParameters(command);
            }
            /// <summary>
            /// Outputs if any of the where terms in the WhereTerms uses the automatically declared @Now and @NowDate variables.
            /// </summary>
            public bool NeedsDateNow()
            {
                foreach(WhereTerm term in this)
                {
                    if(term.NeedsDateNowDeclaration())
                        return true;
                }
                foreach(var inner in innerTerms)
                {
                    if(inner.NeedsDateNow())
                        return true;
                }
                return false;
            }
        }
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm( string columnName, string direction ) : base(Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm( val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns column, string direction ) : base(column.ToString(), direction)
            {
            }
            public OrderByTerm( string columnName, OrderByDirection direction ) : base(Enum.Parse(typeof(val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm( val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns column, OrderByDirection direction ) : base(column.ToString(), direction)
            {
            }
        }
        public class OrderByTerms : List<val.TXM_MASTER__TAX_GROUP_VIEW.OrderByTerm>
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
            public void Add( string columnName )
            {
                Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }
            public void Add( string columnName, string direction )
            {
                Add(new OrderByTerm(columnName, direction));
            }
            public void Add( val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns column, string direction = "ASC" )
            {
                Add(new OrderByTerm(column, direction));
            }
            public void Add( string columnName, OrderByDirection direction )
            {
                Add(new OrderByTerm(columnName, direction));
            }
            public void Add( val.TXM_MASTER__TAX_GROUP_VIEW.SQLColumns column, OrderByDirection direction )
            {
                Add(new OrderByTerm(column, direction));
            }
            public override string ToString()
            {
                if(Count == 0)
                    return string.Empty;

                string orderByClause = string.Format(@"ORDER BY {0}", string.Join(@", ", this));
                if(Skip != 0 || Take != int.MaxValue)
                    orderByClause += string.Format(@" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);

                return orderByClause;
            }
        }
        #endregion

        #region Sub-Table Support

        public class SubTable : Table
        {
            public SubTable( string name ) : base(name)
            {
            }
            public static implicit operator val.TXM_MASTER__TAX_GROUP_VIEW.SubTable(string subTableName)
            {
                return new val.TXM_MASTER__TAX_GROUP_VIEW.SubTable(subTableName);
            }
        }
        #endregion
    }
}
