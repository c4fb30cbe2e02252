/*
 * Holds one row of the vendor view as nullable fields behind paired properties, and loads such
 * rows through static query methods. Each underscored property's setter stores the value, rejects
 * strings longer than the column limit with ArgumentOutOfRangeException, and stamps _Modified with
 * the current UTC time. The underscore-free twin of a property only forwards to it, so both paths
 * share those checks. The simple selects run stored procedures with _Skip/_Take parameters and
 * hand the reader to Read. The criteria selects build a T-SQL batch from WhereTerms and
 * OrderByTerms, collect matching _Id values into a table variable, pass it to a stored procedure,
 * and report a total row count back through the OrderByTerms object. GridSearch turns free text
 * into keyword terms, layers them onto the caller's filter, and calls the enhanced list select.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Text.RegularExpressions;

    using Sage;
    using Sage.SQL;
    using Sage.ExtensionMethods;
    using Sage.Threading.Tasks;
    /// <summary>Strongly typed object containing all columns and any necessary methods for the database table/view/virtual table [dbo].[APM_MASTER__VENDOR_VIEW].</summary>
    public partial class APM_MASTER__VENDOR_VIEW : GuidRecord
                                           , global::Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// Hidden from Newtonsoft.Json so the value serializes once, under the underscore-free
        /// alias that follows, rather than under both names.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public bool? Custom_2_Ins_Require_per_Commitment
        {
            get
            {
                return _Custom_2_Ins_Require_per_Commitment;
            }
            set
            {
                // The field is written first and _Modified second. Every assignment updates the
                // stamp, even one that stores the same value again, so the stamp tracks writes,
                // not changes.
                _Custom_2_Ins_Require_per_Commitment = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Require_per_Commitment"/>
        public bool? Custom2InsRequireperCommitment
        {
            // Forwards to the underscored property, so a write through this alias also stamps
            // _Modified and gets any check that property has.
            get { return this.Custom_2_Ins_Require_per_Commitment; }
            set { this.Custom_2_Ins_Require_per_Commitment = value; }
        }
        /*!
            <remarks>
            <para>max length = 35</para>
            </remarks>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Custom_2_Ins_Company
        {
            get
            {
                return _Custom_2_Ins_Company;
            }
            set
            {
                // null passes. A 35-character string is stored, while a 36-character one throws
                // before the field or _Modified is touched, so a rejected write leaves the row as
                // it was.
                if (value != null && value.Length > 35) throw new ArgumentOutOfRangeException("Custom_2_Ins_Company", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Custom_2_Ins_Company.Length cannot be greater than 35.");
                _Custom_2_Ins_Company = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Company"/>
        public string Custom2InsCompany
        {
            get { return this.Custom_2_Ins_Company; }
            set { this.Custom_2_Ins_Company = value; }
        }
        /*!
            <remarks>
            <para>max length = 30</para>
            </remarks>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Custom_2_Ins_Policy_Num
        {
            get
            {
                return _Custom_2_Ins_Policy_Num;
            }
            set
            {
                if (value != null && value.Length > 30) throw new ArgumentOutOfRangeException("Custom_2_Ins_Policy_Num", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Custom_2_Ins_Policy_Num.Length cannot be greater than 30.");
                _Custom_2_Ins_Policy_Num = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Policy_Num"/>
        public string Custom2InsPolicyNum
        {
            get { return this.Custom_2_Ins_Policy_Num; }
            set { this.Custom_2_Ins_Policy_Num = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public DateTime? Custom_2_Ins_Received_Dt
        {
            get
            {
                return _Custom_2_Ins_Received_Dt;
            }
            set
            {
                // Dates take any DateTime value with no range or Kind check. In this class only
                // the string setters validate anything.
                _Custom_2_Ins_Received_Dt = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Received_Dt"/>
        public DateTime? Custom2InsReceivedDt
        {
            get { return this.Custom_2_Ins_Received_Dt; }
            set { this.Custom_2_Ins_Received_Dt = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public bool? Custom_2_Ins_Override
        {
            get
            {
                return _Custom_2_Ins_Override;
            }
            set
            {
                _Custom_2_Ins_Override = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Override"/>
        public bool? Custom2InsOverride
        {
            get { return this.Custom_2_Ins_Override; }
            set { this.Custom_2_Ins_Override = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public DateTime? Custom_2_Ins_Effective_Dt
        {
            get
            {
                return _Custom_2_Ins_Effective_Dt;
            }
            set
            {
                _Custom_2_Ins_Effective_Dt = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Effective_Dt"/>
        public DateTime? Custom2InsEffectiveDt
        {
            get { return this.Custom_2_Ins_Effective_Dt; }
            set { this.Custom_2_Ins_Effective_Dt = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public DateTime? Custom_2_Ins_Expiration_Dt
        {
            get
            {
                return _Custom_2_Ins_Expiration_Dt;
            }
            set
            {
                _Custom_2_Ins_Expiration_Dt = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Expiration_Dt"/>
        public DateTime? Custom2InsExpirationDt
        {
            get { return this.Custom_2_Ins_Expiration_Dt; }
            set { this.Custom_2_Ins_Expiration_Dt = value; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public decimal? Custom_2_Ins_Limit
        {
            get
            {
                return _Custom_2_Ins_Limit;
            }
            set
            {
                // Any decimal is accepted here, negative or zero included, and null is kept
                // distinct from 0.
                _Custom_2_Ins_Limit = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Custom_2_Ins_Limit"/>
        public decimal? Custom2InsLimit
        {
            get { return this.Custom_2_Ins_Limit; }
            set { this.Custom_2_Ins_Limit = value; }
        }
        /*!
            <summary>
            0=Active,1=Warning,2=OnHold
            </summary>
            <remarks>
            <para>max length = 3</para>
            </remarks>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public byte? Onhold_Status
        {
            get
            {
                return _Onhold_Status;
            }
            set
            {
                // Any byte is stored. The summary lists three codes, but nothing here limits the
                // field to them, so a value such as 7 is kept as given.
                _Onhold_Status = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Onhold_Status"/>
        public byte? OnholdStatus
        {
            get { return this.Onhold_Status; }
            set { this.Onhold_Status = value; }
        }
        /*!
            <summary>
            Included for Payment flag.
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public bool? Included_for_Pmt
        {
            get
            {
                return _Included_for_Pmt;
            }
            set
            {
                // Null and false are separate states of this nullable flag, and the setter keeps
                // whichever one it is given.
                _Included_for_Pmt = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Included_for_Pmt"/>
        public bool? IncludedforPmt
        {
            get { return this.Included_for_Pmt; }
            set { this.Included_for_Pmt = value; }
        }
        /*!
            <summary>
            Payment Amount
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public decimal? Pmt_Amount
        {
            get
            {
                return _Pmt_Amount;
            }
            set
            {
                // Stored as given. None of these setters relates the payment amount to the
                // discount, retainage or deduction fields below, so any combination of amounts can
                // be set.
                _Pmt_Amount = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Pmt_Amount"/>
        public decimal? PmtAmount
        {
            get { return this.Pmt_Amount; }
            set { this.Pmt_Amount = value; }
        }
        /*!
            <summary>
            Retainage to Pay; for (ordinary) payment only
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public decimal? Pmt_Retainage_to_Pay
        {
            get
            {
                return _Pmt_Retainage_to_Pay;
            }
            set
            {
                _Pmt_Retainage_to_Pay = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Pmt_Retainage_to_Pay"/>
        public decimal? PmtRetainagetoPay
        {
            get { return this.Pmt_Retainage_to_Pay; }
            set { this.Pmt_Retainage_to_Pay = value; }
        }
        /*!
            <summary>
            Discount (taken); for (ordinary) payment only
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public decimal? Pmt_Discount
        {
            get
            {
                return _Pmt_Discount;
            }
            set
            {
                _Pmt_Discount = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Pmt_Discount"/>
        public decimal? PmtDiscount
        {
            get { return this.Pmt_Discount; }
            set { this.Pmt_Discount = value; }
        }
        /*!
            <summary>
            Retainage to Hold; for (ordinary) payment only
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public decimal? Pmt_Retainage_to_Hold
        {
            get
            {
                return _Pmt_Retainage_to_Hold;
            }
            set
            {
                // Setting retainage to hold does not read or change retainage to pay. Each payment
                // field moves only itself and _Modified.
                _Pmt_Retainage_to_Hold = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Pmt_Retainage_to_Hold"/>
        public decimal? PmtRetainagetoHold
        {
            get { return this.Pmt_Retainage_to_Hold; }
            set { this.Pmt_Retainage_to_Hold = value; }
        }
        /*!
            <summary>
            Miscellaneous Deductions; for (ordinary) payment only
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public decimal? Pmt_Misc_Deduction
        {
            get
            {
                return _Pmt_Misc_Deduction;
            }
            set
            {
                _Pmt_Misc_Deduction = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Pmt_Misc_Deduction"/>
        public decimal? PmtMiscDeduction
        {
            get { return this.Pmt_Misc_Deduction; }
            set { this.Pmt_Misc_Deduction = value; }
        }
        /*!
            <summary>
            AB Company ID
            </summary>
            <remarks>
            <para>max length = 41</para>
            </remarks>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string AB_Company_ID
        {
            get
            {
                return _AB_Company_ID;
            }
            set
            {
                if (value != null && value.Length > 41) throw new ArgumentOutOfRangeException("AB_Company_ID", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.AB_Company_ID.Length cannot be greater than 41.");
                _AB_Company_ID = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="AB_Company_ID"/>
        public string ABCompanyID
        {
            get { return this.AB_Company_ID; }
            set { this.AB_Company_ID = value; }
        }
        /*!
            <summary>
            Operator Stamp
            </summary>
            <remarks>
            <para>max length = 25</para>
            </remarks>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Operator_Stamp
        {
            get
            {
                return _Operator_Stamp;
            }
            set
            {
                if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Operator_Stamp.Length cannot be greater than 25.");
                _Operator_Stamp = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Operator_Stamp"/>
        public string OperatorStamp
        {
            get { return this.Operator_Stamp; }
            set { this.Operator_Stamp = value; }
        }
        /*!
            <summary>
            Date Stamp
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public DateTime? Date_Stamp
        {
            get
            {
                return _Date_Stamp;
            }
            set
            {
                // Date and time stamps are separate columns, so setting one leaves the other
                // unchanged.
                _Date_Stamp = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Date_Stamp"/>
        public DateTime? DateStamp
        {
            get { return this.Date_Stamp; }
            set { this.Date_Stamp = value; }
        }
        /*!
            <summary>
            Time Stamp
            </summary>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public TimeSpan? Time_Stamp
        {
            get
            {
                return _Time_Stamp;
            }
            set
            {
                // The setter does not limit the TimeSpan to one day, so a value such as 1.02:00:00
                // is accepted.
                _Time_Stamp = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Time_Stamp"/>
        public TimeSpan? TimeStamp
        {
            get { return this.Time_Stamp; }
            set { this.Time_Stamp = value; }
        }
        /*!
            <summary>
            Row ID
            </summary>
            <remarks>
            <para>max length = 41</para>
            </remarks>*/
        public string Row_ID
        {
            // Unlike most columns here, Row_ID and Row_Version carry no JsonIgnore and have no
            // underscore-free alias, so they serialize under these underscored names.
            get
            {
                return _Row_ID;
            }
            set
            {
                // This 41-character check applies only to assignment. SelectOne_By_Row_ID and
                // Get_Id take a raw string argument and do not apply it.
                if (value != null && value.Length > 41) throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Row_ID.Length cannot be greater than 41.");
                _Row_ID = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /*!
            <summary>
            Row Version
            </summary>
            <remarks>
            <para>max length = 25</para>
            </remarks>*/
        public string Row_Version
        {
            get
            {
                return _Row_Version;
            }
            set
            {
                if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.Row_Version.Length cannot be greater than 25.");
                _Row_Version = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /*!
            <summary>
            Notes
            </summary>
            <remarks>
            <para>max length = 2147483647</para>
            </remarks>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Vendor_Notes
        {
            get
            {
                return _Vendor_Notes;
            }
            set
            {
                // There is no length check. The stated limit is int.MaxValue, which a string's int
                // Length cannot exceed.
                _Vendor_Notes = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Vendor_Notes"/>
        public string VendorNotes
        {
            get { return this.Vendor_Notes; }
            set { this.Vendor_Notes = value; }
        }
        /*!
            <remarks>
            <para>max length = 2147483647</para>
            </remarks>*/

        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Vendor_File_Links
        {
            get
            {
                return _Vendor_File_Links;
            }
            set
            {
                _Vendor_File_Links = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        /// <inheritdoc cref="Vendor_File_Links"/>
        public string VendorFileLinks
        {
            get { return this.Vendor_File_Links; }
            set { this.Vendor_File_Links = value; }
        }
        #region Static Methods
        /* _Id */

        /*! <summary>Selects all APM_MASTER__VENDOR_VIEW rows.</summary> */
        public static APM_MASTER__VENDOR_VIEW.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            // Rows are gathered into a PrimaryKeyContainer. SelectList below runs the same
            // procedure but reads into a plain List.
            PrimaryKeyContainer container = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // The defaults skip = 0 and take = int.MaxValue are the unpaged values. Both
                // parameters are sent on every call, paged or not.
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__VENDOR_VIEW¦S]"))
                {
                    // Read is called only when the result has rows, so an empty result returns the
                    // empty container.
                    if (reader.HasRows)
                    {
                        APM_MASTER__VENDOR_VIEW.Read(reader, container);
                    }
                }
            }
            // _Dirty is cleared after loading, so the container is returned with it false whatever
            // Read left it as.
            container._Dirty = false;
            return container;
        }

        /*! <summary>Selects all APM_MASTER__VENDOR_VIEW rows.</summary> */
        public static List<APM_MASTER__VENDOR_VIEW> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<APM_MASTER__VENDOR_VIEW> list = new List<APM_MASTER__VENDOR_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__VENDOR_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        APM_MASTER__VENDOR_VIEW.Read(reader, list);
                    }
                }
            }
            return list;
        }

        /*! <summary>Selects a single APM_MASTER__VENDOR_VIEW row using the primary key.</summary> */
        public static APM_MASTER__VENDOR_VIEW SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__VENDOR_VIEW¦B¦_Id]"))
                {
                    // Only the first row is read. When the id matches nothing, null is returned
                    // instead of an empty object.
                    if (reader.HasRows && reader.Read())
                    {
                        // The reader has already been advanced by reader.Read() in the condition
                        // above, so Read fills the new row from that current position.
                        APM_MASTER__VENDOR_VIEW row = new APM_MASTER__VENDOR_VIEW();
                        APM_MASTER__VENDOR_VIEW.Read(reader, row);
                        return row;
                    }
                    else { return null; }
                }
            }
        }

        /* Name */

        /*! <summary>Selects all APM_MASTER__VENDOR_VIEW rows by the Name index.</summary> */
        public static APM_MASTER__VENDOR_VIEW.PrimaryKeyContainer Select_By_Name(Sage.SQL.Transaction transaction, System.String Name, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer container = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__VENDOR_VIEW¦B¦Name]"))
                {
                    if (reader.HasRows)
                    {
                        APM_MASTER__VENDOR_VIEW.Read(reader, container);
                    }
                }
            }
            return container;
        }
        /* Row_ID Index */

        /*! <summary>Selects a single APM_MASTER__VENDOR_VIEW row by the Row_ID index.</summary> */
        public static APM_MASTER__VENDOR_VIEW SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, System.String Row_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                // _Skip 0 and _Take 1 are fixed here, so at most one row is requested, and only
                // one is read below. If the Row_ID matches nothing, the method returns null.
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__VENDOR_VIEW¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        APM_MASTER__VENDOR_VIEW row = new APM_MASTER__VENDOR_VIEW();
                        APM_MASTER__VENDOR_VIEW.Read(reader, row);
                        return row;
                    }
                    else { return null; }
                }
            }
        }

        /*! <summary>Selects all APM_MASTER__VENDOR_VIEW rows by the Name index.</summary> */
        public static List<APM_MASTER__VENDOR_VIEW> SelectList_By_Name(Sage.SQL.Transaction transaction, System.String Name, int skip = 0, int take = int.MaxValue)
        {
            List<APM_MASTER__VENDOR_VIEW> list = new List<APM_MASTER__VENDOR_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__VENDOR_VIEW¦B¦Name]"))
                {
                    if (reader.HasRows)
                    {
                        APM_MASTER__VENDOR_VIEW.Read(reader, list);
                    }
                }
            }
            return list;
        }
        /* Vendor Index */

        /*! <summary>Selects a single APM_MASTER__VENDOR_VIEW row by the Vendor index.</summary> */
        public static APM_MASTER__VENDOR_VIEW SelectOne_By_Vendor(Sage.SQL.Transaction transaction, System.String Vendor)
        {
            using (Command command = transaction.CreateCommand())
            {
                // Uses the same fixed paging as SelectOne_By_Row_ID, and returns null when no row
                // matches the vendor.
                command.SetParameter("Vendor", Vendor);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[APM_MASTER__VENDOR_VIEW¦B¦Vendor]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        APM_MASTER__VENDOR_VIEW row = new APM_MASTER__VENDOR_VIEW();
                        APM_MASTER__VENDOR_VIEW.Read(reader, row);
                        return row;
                    }
                    else { return null; }
                }
            }
        }
        /*! <summary>Selects all APM_MASTER__VENDOR_VIEW rows using the provided criteria and ordered by the given columns.</summary> */
        public static APM_MASTER__VENDOR_VIEW.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, APM_MASTER__VENDOR_VIEW.WhereTerms whereTerms, APM_MASTER__VENDOR_VIEW.OrderByTerms orderBy)
        {
            PrimaryKeyContainer container = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                //Create the terms objects if they don't exist.
                if (whereTerms == null)
                {
                    // A null filter is replaced by an empty WhereTerms, so the steps below can
                    // always call BindParameters, NeedsDateNow and ToString on it.
                    whereTerms = new APM_MASTER__VENDOR_VIEW.WhereTerms();
                }
                if (orderBy == null)
                {
                    // A null orderBy becomes an unpaged ordering on _Id. With skip 0 and take
                    // int.MaxValue, it also leaves needsTotalRowCount false.
                    orderBy = new APM_MASTER__VENDOR_VIEW.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                // Paging is detected from Skip and Take. With skip 0 and take int.MaxValue, the
                // loaded rows are the whole match, so their count is the total. With skip 20 and
                // take 10, at most 10 rows come back, so a separate COUNT_BIG query is added.
                bool needsTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                // Parameters are bound on the same command that later runs the whole batch, so
                // their values are available to both the count query and the id query that use the
                // where text.
                whereTerms.BindParameters(command);
                string now = string.Empty;
                // @Now and @NowDate are declared only when the filter reports it needs them. They
                // sit at the very top of the batch, so they exist before the count and id queries
                // reference them.
                if (whereTerms.NeedsDateNow())
                {
                    now = "DECLARE @Now DATETIME2 = SYSDATETIME(); " +
                          "DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string total = string.Empty;
                if (needsTotalRowCount)
                {
                    // The count reuses the where text but leaves out the orderBy text, so it
                    // counts every match rather than only the requested page.
                    total = "SELECT COUNT_BIG(*) FROM [dbo].[APM_MASTER__VENDOR_VIEW] " + whereTerms.ToString() + ";";
                }
                // Placeholder {2} holds the date declarations and {3} the optional count. Then the
                // matching _Id values are inserted into a table variable, in the order given by
                // the orderBy text, and passed to the procedure that returns the full rows. When
                // present, the count is the first result set and the rows are the next.
                string text = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[APM_MASTER__VENDOR_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[APM_MASTER__VENDOR_VIEW] {0} {1};
EXEC [dbo].[APM_MASTER__VENDOR_VIEW¦B¦_Ids] @_Ids;", whereTerms.ToString(), orderBy.ToString(), now, total);
                // The finished text goes through AdjustCollation on the connection's database
                // before it is executed.
                text = transaction.Connection.Database.AdjustCollation(text);
                using (Sage.SQL.Reader reader = command.ExecuteQuery(text))
                {
                    if (needsTotalRowCount)
                    {
                        // With paging, the first result set holds the COUNT_BIG value. It is read
                        // with GetInt64 because COUNT_BIG returns bigint. If that set has no row,
                        // TotalRowCount keeps whatever value it had before.
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        // NextResult moves past the count to the row set, and Read runs only if
                        // that set exists and has rows.
                        if (reader.NextResult() && reader.HasRows)
                        {
                            APM_MASTER__VENDOR_VIEW.Read(reader, container);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            APM_MASTER__VENDOR_VIEW.Read(reader, container);
                        }
                        // Without paging, the loaded rows are the whole match, so their count is
                        // the total. For example, 7 loaded rows set TotalRowCount to 7.
                        orderBy.TotalRowCount = container.Count;
                    }
                }
            }
            return container;
        }

        /*! <summary>Selects all APM_MASTER__VENDOR_VIEW rows using the provided criteria and ordered by the given columns.</summary> */
        public static List<APM_MASTER__VENDOR_VIEW> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, APM_MASTER__VENDOR_VIEW.WhereTerms whereTerms, APM_MASTER__VENDOR_VIEW.OrderByTerms orderBy)
        {
            // Builds the same batch and handles results the same way as
            // Select_WithCriteriaOrderBy, except that rows are read into a List.
            List<APM_MASTER__VENDOR_VIEW> list = new List<APM_MASTER__VENDOR_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                //Create the terms objects if they don't exist.
                if (whereTerms == null)
                {
                    whereTerms = new APM_MASTER__VENDOR_VIEW.WhereTerms();
                }
                if (orderBy == null)
                {
                    orderBy = new APM_MASTER__VENDOR_VIEW.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool needsTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);
                string now = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    now = "DECLARE @Now DATETIME2 = SYSDATETIME(); " +
                          "DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string total = string.Empty;
                if (needsTotalRowCount)
                {
                    total = "SELECT COUNT_BIG(*) FROM [dbo].[APM_MASTER__VENDOR_VIEW] " + whereTerms.ToString() + ";";
                }
                string text = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[APM_MASTER__VENDOR_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[APM_MASTER__VENDOR_VIEW] {0} {1};
EXEC [dbo].[APM_MASTER__VENDOR_VIEW¦B¦_Ids] @_Ids;", whereTerms.ToString(), orderBy.ToString(), now, total);
                text = transaction.Connection.Database.AdjustCollation(text);
                using (Sage.SQL.Reader reader = command.ExecuteQuery(text))
                {
                    if (needsTotalRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows)
                        {
                            APM_MASTER__VENDOR_VIEW.Read(reader, list);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            APM_MASTER__VENDOR_VIEW.Read(reader, list);
                        }
                        // TotalRowCount is written onto the caller's orderBy object. That is how
                        // SelectEnhancedList_WithCriteriaOrderBy learns the total after this
                        // method returns.
                        orderBy.TotalRowCount = list.Count;
                    }
                }
            }
            return list;
        }

        /*! <summary>Selects all APM_MASTER__VENDOR_VIEW rows using the provided criteria and ordered by the given columns.</summary> 
            <remarks>This returns an object that is derived from List&lt;<see cref="Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW"/>&gt; and includes the total number of Items in the query and the total number of rows available in the database.
            <para>The normal List&lt;<see cref="Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW"/>&gt; will undercount if a Take value is used.</para></remarks> */
        public static APM_MASTER__VENDOR_VIEW.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, APM_MASTER__VENDOR_VIEW.WhereTerms whereTerms, APM_MASTER__VENDOR_VIEW.OrderByTerms orderBy)
        {
            // A null orderBy gets a default OrderByTerms sorted ascending on _Id. It is created
            // here, not in SelectList, so this method holds the very object whose TotalRowCount
            // the select fills in.
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(APM_MASTER__VENDOR_VIEW.SQLColumns._Id, OrderByDirection.Ascending);
            }
            // orderBy is read after SelectList has returned, so TotalRowCount holds either the
            // COUNT_BIG result (paged) or the loaded row count (unpaged). For example, take 25 of
            // 300 matches gives a list of 25 with TotalRowCount 300.
            return new APM_MASTER__VENDOR_VIEW.EnhancedList(APM_MASTER__VENDOR_VIEW.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// criteria and searchColumns must not be null, because criteria goes straight to
        /// Regex.Matches and searchColumns is enumerated and counted. The result is the caller's
        /// filter narrowed by a keyword search over the given columns.
        /// </summary>
        public static APM_MASTER__VENDOR_VIEW.EnhancedList GridSearch(Sage.SQL.Transaction transaction, APM_MASTER__VENDOR_VIEW.WhereTerms whereTerms, APM_MASTER__VENDOR_VIEW.OrderByTerms orderBy, System.Collections.Generic.List<APM_MASTER__VENDOR_VIEW.IndexedSQLColumns> searchColumns, string criteria)
        {

            // Each match is either a run of characters that are neither whitespace nor double
            // quotes, or the text inside a pair of double quotes, and both forms fill the group
            // named match. For criteria acme "steel works" 42, the keywords are acme, steel works
            // and 42. A lone quote is skipped, so "abc yields abc.
            var regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
            // An empty pair of quotes produces a match with an empty value. It stays in this list
            // and is dropped later by the IsNullOrEmpty filters.
            var keywords = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            // Column groups are joined with Or, so a row matches when any one column satisfies its
            // own group.
            var searchTerms = new Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.WhereTerms(DyadicOperator.Or);
            foreach (APM_MASTER__VENDOR_VIEW.IndexedSQLColumns column in searchColumns)
            {
                // Within one column, keywords are joined with And, so every keyword must occur in
                // that same column. With columns Name and Vendor and keywords acme and steel, a
                // row needs both in Name or both in Vendor. A row with acme in Name and steel in
                // Vendor does not match.
                Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.WhereTerms innerTerms = new Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.WhereTerms(DyadicOperator.And);
                foreach (string keyword in keywords.Where(x => !string.IsNullOrEmpty(x)))
                {
                    // Each keyword is passed as a one-element object array, so a quoted phrase
                    // such as steel works stays one value with its space intact.
                    innerTerms.Add(column, ComparisonOperator.Contains, new object[] { keyword });
                }
                // An innerTerms is added for each column even when no keyword survives; an
                // empty or all-whitespace criteria then leaves the search out below.
                searchTerms.Add(innerTerms);
            }
            // The caller's filter and the keyword search are ANDed, so the search can only narrow
            // the caller's rows. The caller's filter is added only when it has a term or group.
            var terms = new Sage.ALLAREL.dbo.APM_MASTER__VENDOR_VIEW.WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                terms.Add(whereTerms);
            }
            // When searchColumns is empty, searchTerms has no groups at all, and the Count test
            // keeps it out of terms even if keywords exist.
            if (searchColumns.Count > 0 && keywords.Any(x => !string.IsNullOrEmpty(x)))
            {
                terms.Add(searchTerms);
            }
            // orderBy is passed on unchanged. A null one gets the default _Id ordering in the
            // called method, and a caller-supplied one receives TotalRowCount.
            return APM_MASTER__VENDOR_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, terms, orderBy);
        }

        public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                // Unlike the SelectOne methods, this has no null return path. The scalar is cast
                // straight to Guid, so the caller must know that a row with this Row_ID exists.
                return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[APM_MASTER__VENDOR_VIEW] WHERE [Row_ID] = @Row_ID;");
            }
        }

        /*! <summary>Counts the rows in the table using the provided criteria.</summary>*/
        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, APM_MASTER__VENDOR_VIEW.WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new APM_MASTER__VENDOR_VIEW.WhereTerms();
                }
                whereTerms.BindParameters(command);
                // The count text is built first and the @Now declarations are prepended
                // afterwards, which keeps them ahead of the SELECT that may use them. COUNT_BIG
                // returns bigint, which matches the long cast below.
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[APM_MASTER__VENDOR_VIEW] {0};", whereTerms.ToString());
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); " +
                          "DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }

        /*! <summary>Returns if any matching rows exist using the provided criteria.</summary>*/
        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, APM_MASTER__VENDOR_VIEW.WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new APM_MASTER__VENDOR_VIEW.WhereTerms();
                }
                whereTerms.BindParameters(command);
                // EXISTS only needs one matching row, and the CAST to bit yields a value that maps
                // to a .NET bool for the cast below. A view with no matching rows yields false.
                string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[APM_MASTER__VENDOR_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms.ToString());
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); " +
                          "DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }
        }
        #endregion
        /// <summary>
        /// Gives instance-level access to the static SQLColumnNames array, for code that holds a
        /// row rather than the type.
        /// </summary>
        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
    }
}
