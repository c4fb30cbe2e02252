using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// Â¦JSON^
	///{
	///  "Columns" : 
	///  [
	///    {
	///      "Name" : "Contact_ID",
	///      "Datatype" : "object",
	///      "SQL" : 
	///      {
	///        "DataType" : "nvarchar",
	///        "MaximumLength" : "41",
	///        "IsNullable" : true,
	///        "Unicode" : true
	///      },
	///      "Ecma" : 
	///      {
	///        "IsNullable" : true,
	///        "Type" : "string",
	///        "MaximumLength" : 41
	///      },
	///      "DotNet" : 
	///      {
	///        "Type" : "string",
	///        "MaximumLength" : 41,
	///        "IsNullable" : true
	///      },
	///      "Index" : 0,
	///      "IsIndexed" : true
	///    },
	///    {
	///      "Name" : "Person",
	///      "Datatype" : "object",
	///      "SQL" : 
	///      {
	///        "DataType" : "nvarchar",
	///        "MaximumLength" : "35",
	///        "IsNullable" : true,
	///        "Unicode" : true
	///      },
	///      "Ecma" : 
	///      {
	///        "IsNullable" : true,
	///        "Type" : "string",
	///        "MaximumLength" : 35
	///      },
	///      "DotNet" : 
	///      {
	///        "Type" : "string",
	///        "MaximumLength" : 35,
	///        "IsNullable" : true
	///      },
	///      "Index" : 1,
	///      "IsIndexed" : true
	///    },
	///    {
	///      "Name" : "Company",
	///      "Datatype" : "object",
	///      "SQL" : 
	///      {
	///        "DataType" : "nvarchar",
	///        "MaximumLength" : "69",
	///        "IsNullable" : true,
	///        "Unicode" : true
	///      },
	///      "Ecma" : 
	///      {
	///        "IsNullable" : true,
	///        "Type" : "string",
	///        "MaximumLength" : 69
	///      },
	///      "DotNet" : 
	///      {
	///        "Type" : "string",
	///        "MaximumLength" : 69,
	///        "IsNullable" : true
	///      },
	///      "Index" : 2,
	///      "IsIndexed" : true
	///    },
	///    {
	///      "Name" : "Email_Address",
	///      "Datatype" : "object",
	///      "SQL" : 
	///      {
	///        "DataType" : "nvarchar",
	///        "MaximumLength" : "55",
	///        "IsNullable" : true,
	///        "Unicode" : true
	///      },
	///      "Ecma" : 
	///      {
	///        "IsNullable" : true,
	///        "Type" : "string",
	///        "MaximumLength" : 55
	///      },
	///      "DotNet" : 
	///      {
	///        "Type" : "string",
	///        "MaximumLength" : 55,
	///        "IsNullable" : true
	///      },
	///      "Index" : 3,
	///      "IsIndexed" : true
	///    },
	///    {
	///      "Name" : "Type",
	///      "Datatype" : "object",
	///      "SQL" : 
	///      {
	///        "DataType" : "nvarchar",
	///        "MaximumLength" : "25",
	///        "IsNullable" : true,
	///        "Unicode" : true
	///      },
	///      "Ecma" : 
	///      {
	///        "IsNullable" : true,
	///        "Type" : "string",
	///        "MaximumLength" : 25
	///      },
	///      "DotNet" : 
	///      {
	///        "Type" : "string",
	///        "MaximumLength" : 25,
	///        "IsNullable" : true
	///      },
	///      "Index" : 4,
	///      "IsIndexed" : true
	///    },
	///    {
	///      "Name" : "Contact_name",
	///      "Datatype" : "object",
	///      "SQL" : 
	///      {
	///        "DataType" : "nvarchar",
	///        "MaximumLength" : "74",
	///        "IsNullable" : true,
	///        "Unicode" : true
	///      },
	///      "Ecma" : 
	///      {
	///        "IsNullable" : true,
	///        "Type" : "string",
	///        "MaximumLength" : 74
	///      },
	///      "DotNet" : 
	///      {
	///        "Type" : "string",
	///        "MaximumLength" : 74,
	///        "IsNullable" : true
	///      },
	///      "Index" : 5,
	///      "IsIndexed" : true
	///    }
	///  ]
	///}
	///Â¦JSON&Â¦d3848be85622b0e957cc3ac6e600c4a9Â¦7cc36a9f75d24777352f97a6a7c676fd
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class AddressBookPersonCompanyView : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

		/// <summary>
		/// Sizes: Min : 0, Max : 41
		/// </summary>
		public string Contact_ID { get { return _Contact_ID; } set { if(null != value && value.Length > 41) { throw new ArgumentOutOfRangeException("Contact_ID", "Sage.SUDA.dbo.AddressBookPersonCompanyView.Contact_ID.Length cannot be greater than 41."); } _Contact_ID = value; _Modified = System.DateTime.UtcNow; } }
		private string _Contact_ID = default(string);

		/// <summary>
		/// Sizes: Min : 0, Max : 35
		/// </summary>
		public string Person { get { return _Person; } set { if(null != value && value.Length > 35) { throw new ArgumentOutOfRangeException("Person", "Sage.SUDA.dbo.AddressBookPersonCompanyView.Person.Length cannot be greater than 35."); } _Person = value; _Modified = System.DateTime.UtcNow; } }
		private string _Person = default(string);

		/// <summary>
		/// Sizes: Min : 0, Max : 69
		/// </summary>
		public string Company { get { return _Company; } set { if(null != value && value.Length > 69) { throw new ArgumentOutOfRangeException("Company", "Sage.SUDA.dbo.AddressBookPersonCompanyView.Company.Length cannot be greater than 69."); } _Company = value; _Modified = System.DateTime.UtcNow; } }
		private string _Company = default(string);

		/// <summary>
		/// Sizes: Min : 0, Max : 55
		/// </summary>
		public string Email_Address { get { return _Email_Address; } set { if(null != value && value.Length > 55) { throw new ArgumentOutOfRangeException("Email_Address", "Sage.SUDA.dbo.AddressBookPersonCompanyView.Email_Address.Length cannot be greater than 55."); } _Email_Address = value; _Modified = System.DateTime.UtcNow; } }
		private string _Email_Address = default(string);

		/// <summary>
		/// Sizes: Min : 0, Max : 25
		/// </summary>
		public string Type { get { return _Type; } set { if(null != value && value.Length > 25) { throw new ArgumentOutOfRangeException("Type", "Sage.SUDA.dbo.AddressBookPersonCompanyView.Type.Length cannot be greater than 25."); } _Type = value; _Modified = System.DateTime.UtcNow; } }
		private string _Type = default(string);

		/// <summary>
		/// Sizes: Min : 0, Max : 74
		/// </summary>
		public string Contact_name { get { return _Contact_name; } set { if(null != value && value.Length > 74) { throw new ArgumentOutOfRangeException("Contact_name", "Sage.SUDA.dbo.AddressBookPersonCompanyView.Contact_name.Length cannot be greater than 74."); } _Contact_name = value; _Modified = System.DateTime.UtcNow; } }
		private string _Contact_name = default(string);

		/// <summary>
		/// Describes the columns and Id that uniquely identify a 'AddressBookPersonCompanyView'
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }
			public PrimaryKey(AddressBookPersonCompanyView item) : base(item)	{	}
			public PrimaryKey(System.Guid id) : base(id)	{	}
			
			// Convenience type conversion operators for the simple, single column primary key
			public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }
			public static implicit operator System.Guid(PrimaryKey key) { return key.Id; }
			
			// Convenience type conversion operator to convert an AddressBookPersonCompanyView object to its PrimaryKey
			public static implicit operator AddressBookPersonCompanyView.PrimaryKey(AddressBookPersonCompanyView item) { return new AddressBookPersonCompanyView.PrimaryKey(item._Id); }		
		}

		/// <summary>
		/// Returns all rows from the AddressBookPersonCompanyView table.
		/// Interfaces.IPOCOCommon
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="skip">The number of rows to skip from the beginning of the select set</param>
		/// <param name="take">The number of rows to return</param>
		/// <returns>Rows from the SQL table as a Dictionary of object data</returns>
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// Returns all rows from the AddressBookPersonCompanyView table.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="skip">The number of rows to skip from the beginning of the select set</param>
		/// <param name="take">The number of rows to return</param>
		/// <returns>Rows from the SQL table as a List of object data</returns>
		public static List<AddressBookPersonCompanyView> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<AddressBookPersonCompanyView> result = new List<AddressBookPersonCompanyView>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a row, if found.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="id">AddressBookPersonCompanyView.Id of type Guid</param>
		/// <returns>A AddressBookPersonCompanyView object if found, or null</returns>
		public static AddressBookPersonCompanyView SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read()) //  there is a single row to read
					{
						AddressBookPersonCompanyView item = new AddressBookPersonCompanyView();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Selects and returns a Dictionary of rows from the AddressBookPersonCompanyView table where Person = Person.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Person">AddressBookPersonCompanyView.Person of type string</param>
		/// <returns>An Dictionary of AddressBookPersonCompanyView results</returns>
		public static PrimaryKeyContainer Select_By_Person(Sage.SQL.Transaction transaction, string Person, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Person", Person);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Person]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a Dictionary of rows from the AddressBookPersonCompanyView table where Company = Company.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Company">AddressBookPersonCompanyView.Company of type string</param>
		/// <returns>An Dictionary of AddressBookPersonCompanyView results</returns>
		public static PrimaryKeyContainer Select_By_Company(Sage.SQL.Transaction transaction, string Company, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Company", Company);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Company]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a Dictionary of rows from the AddressBookPersonCompanyView table where Email_Address = Email_Address.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Email_Address">AddressBookPersonCompanyView.Email_Address of type string</param>
		/// <returns>An Dictionary of AddressBookPersonCompanyView results</returns>
		public static PrimaryKeyContainer Select_By_Email_Address(Sage.SQL.Transaction transaction, string Email_Address, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Email_Address", Email_Address);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Email_Address]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a Dictionary of rows from the AddressBookPersonCompanyView table where Type = Type.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Type">AddressBookPersonCompanyView.Type of type string</param>
		/// <returns>An Dictionary of AddressBookPersonCompanyView results</returns>
		public static PrimaryKeyContainer Select_By_Type(Sage.SQL.Transaction transaction, string Type, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Type", Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Type]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a Dictionary of rows from the AddressBookPersonCompanyView table where Contact_name = Contact_name.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Contact_name">AddressBookPersonCompanyView.Contact_name of type string</param>
		/// <returns>An Dictionary of AddressBookPersonCompanyView results</returns>
		public static PrimaryKeyContainer Select_By_Contact_name(Sage.SQL.Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Contact_name", Contact_name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Contact_name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a row, if found.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Contact_ID">AddressBookPersonCompanyView.Contact_ID of type string</param>
		/// <returns>A AddressBookPersonCompanyView object if found, or null</returns>
		public static AddressBookPersonCompanyView SelectOne_By_Contact_ID(Sage.SQL.Transaction transaction, string Contact_ID)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Contact_ID", Contact_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Contact_ID]"))
				{
					if (reader.HasRows && reader.Read()) //  there is a single row to read
					{
						AddressBookPersonCompanyView item = new AddressBookPersonCompanyView();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Selects and returns a list of rows from the AddressBookPersonCompanyView table where Person = Person.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Person">AddressBookPersonCompanyView.Person of type string</param>
		/// <returns>An List of AddressBookPersonCompanyView results</returns>
		public static List<AddressBookPersonCompanyView> SelectList_By_Person(Sage.SQL.Transaction transaction, string Person, int skip = 0, int take = int.MaxValue)
		{
			List<AddressBookPersonCompanyView> result = new List<AddressBookPersonCompanyView>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Person", Person);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Person]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a list of rows from the AddressBookPersonCompanyView table where Company = Company.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Company">AddressBookPersonCompanyView.Company of type string</param>
		/// <returns>An List of AddressBookPersonCompanyView results</returns>
		public static List<AddressBookPersonCompanyView> SelectList_By_Company(Sage.SQL.Transaction transaction, string Company, int skip = 0, int take = int.MaxValue)
		{
			List<AddressBookPersonCompanyView> result = new List<AddressBookPersonCompanyView>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Company", Company);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Company]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a list of rows from the AddressBookPersonCompanyView table where Email_Address = Email_Address.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Email_Address">AddressBookPersonCompanyView.Email_Address of type string</param>
		/// <returns>An List of AddressBookPersonCompanyView results</returns>
		public static List<AddressBookPersonCompanyView> SelectList_By_Email_Address(Sage.SQL.Transaction transaction, string Email_Address, int skip = 0, int take = int.MaxValue)
		{
			List<AddressBookPersonCompanyView> result = new List<AddressBookPersonCompanyView>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Email_Address", Email_Address);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Email_Address]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a list of rows from the AddressBookPersonCompanyView table where Type = Type.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Type">AddressBookPersonCompanyView.Type of type string</param>
		/// <returns>An List of AddressBookPersonCompanyView results</returns>
		public static List<AddressBookPersonCompanyView> SelectList_By_Type(Sage.SQL.Transaction transaction, string Type, int skip = 0, int take = int.MaxValue)
		{
			List<AddressBookPersonCompanyView> result = new List<AddressBookPersonCompanyView>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Type", Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Type]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
		/// <summary>
		/// Selects and returns a list of rows from the AddressBookPersonCompanyView table where Contact_name = Contact_name.
		/// </summary>
		/// <param name="transaction">The SQL Transaction context</param>
		/// <param name="Contact_name">AddressBookPersonCompanyView.Contact_name of type string</param>
		/// <returns>An List of AddressBookPersonCompanyView results</returns>
		public static List<AddressBookPersonCompanyView> SelectList_By_Contact_name(Sage.SQL.Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
		{
			List<AddressBookPersonCompanyView> result = new List<AddressBookPersonCompanyView>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Contact_name", Contact_name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[AddressBookPersonCompanyView¦B¦Contact_name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}

				}
			}

			return result;
		}
        /// <summary>
        /// Populates a Dictionary of rows from the AddressBookPersonCompanyView table.
        /// </summary>
        /// <param name="transaction">The SQL Transaction context</param>
        /// <param name="whereTerms">The parameters of a Where clause (if any)</param>
        /// <param name="orderBy">The Order By of the returned dataset (default is _Id ASC)</param>
        /// <returns>An Dictionary of AddressBookPersonCompanyView results</returns>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
            PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

                bool returnTotalRowCount = ((orderBy.Skip != 0) || (orderBy.Take != int.MaxValue));

                whereTerms.BindParameters(command);

                string declareDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string selectTotalRowCount = string.Empty;
                if (returnTotalRowCount)
				{
                    selectTotalRowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AddressBookPersonCompanyView] {0};", whereTerms);
				}
                  
				string indexSearch = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[AddressBookPersonCompanyView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookPersonCompanyView] {0} {1};
EXEC [dbo].[AddressBookPersonCompanyView¦B¦_Ids] @_Ids;", 
						whereTerms, orderBy, declareDateNow, selectTotalRowCount);
				indexSearch = transaction.Connection.Database.AdjustCollation(indexSearch);
				using (Sage.SQL.Reader reader = command.ExecuteQuery(indexSearch))
				{
					if (returnTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult())
						{
							if (reader.HasRows)
							{
								Read(reader, result);
							}
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}

            return result;
		}
		
        /// <summary>
        /// Populates a List of rows from the AddressBookPersonCompanyView table.
        /// </summary>
        /// <param name="transaction">The SQL Transaction context</param>
        /// <param name="whereTerms">The parameters of a Where clause (if any)</param>
        /// <param name="orderBy">The Order By of the returned dataset (default is _Id ASC)</param>
        /// <returns>An List of AddressBookPersonCompanyView results</returns>
        public static List<AddressBookPersonCompanyView> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
            List<AddressBookPersonCompanyView> result = new List<AddressBookPersonCompanyView>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

                bool returnTotalRowCount = ((orderBy.Skip != 0) || (orderBy.Take != int.MaxValue));

                whereTerms.BindParameters(command);

                string declareDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string selectTotalRowCount = string.Empty;
                if (returnTotalRowCount)
				{
                    selectTotalRowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AddressBookPersonCompanyView] {0};", whereTerms);
				}
                  
				string indexSearch = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[AddressBookPersonCompanyView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookPersonCompanyView] {0} {1};
EXEC [dbo].[AddressBookPersonCompanyView¦B¦_Ids] @_Ids;", 
						whereTerms, orderBy, declareDateNow, selectTotalRowCount);
				indexSearch = transaction.Connection.Database.AdjustCollation(indexSearch);
				using (Sage.SQL.Reader reader = command.ExecuteQuery(indexSearch))
				{
					if (returnTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult())
						{
							if (reader.HasRows)
							{
								Read(reader, result);
							}
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}

            return result;
		}
		
        /// <summary>
        /// Populates an EnhancedList of rows from the AddressBookPersonCompanyView table.
        /// </summary>
        /// <param name="transaction">The SQL Transaction context</param>
        /// <param name="whereTerms">The parameters of a Where clause (if any)</param>
        /// <param name="orderBy">The Order By of the returned dataset (default is _Id ASC)</param>
        /// <returns>An EnhancedList of AddressBookPersonCompanyView results</returns>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(AddressBookPersonCompanyView.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}

			EnhancedList enhancedList = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
			enhancedList.TotalRowCount = orderBy.TotalRowCount;
					
			return enhancedList;
		}
    	
		/// <summary>
        /// Populates an EnhancedList of rows from the AddressBookPersonCompanyView table.
        /// </summary>
        /// <param name="transaction">The SQL Transaction context</param>
        /// <param name="whereTerms">The parameters of a Where clause (if any)</param>
        /// <param name="orderBy">The Order By of the returned dataset (default is _Id ASC)</param>
        /// <param name="searchColumns">Only search on these columns</param>
        /// <param name="criteria">The search text</param>
        /// <returns>An EnhancedList of AddressBookPersonCompanyView results</returns>
        public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            var quotesExpression = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            var criteriaSplit = quotesExpression.Matches(criteria)
                .Cast<System.Text.RegularExpressions.Match>()
                .Where(m => m.Groups["match"].Success )
                .Select(m => m.Groups["match"].Value)
                .ToList();

            WhereTerms searchParams = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (IndexedSQLColumns searchColumn in searchColumns)
            {
                WhereTerms columnSearch = new WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (string str in criteriaSplit.Where(x => !string.IsNullOrEmpty(x)))
                 {
                     columnSearch.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, str);
                 }

                 searchParams.Add(columnSearch);
             }

             WhereTerms allparams = new WhereTerms(Sage.SQL.DyadicOperator.And);
             if (whereTerms != null && whereTerms.ToString().Length > 0)
             {
                 allparams.Add(whereTerms);
             }

             if (searchColumns.Count > 0 && criteriaSplit.Any(x => !string.IsNullOrEmpty(x)))
             {
                 allparams.Add(searchParams);
             }

             return AddressBookPersonCompanyView.SelectEnhancedList_WithCriteriaOrderBy(transaction, allparams, orderBy);
         }
        /// <summary>
        /// Counts the rows of the AddressBookPersonCompanyView table that match the criteria.
        /// </summary>
        /// <param name="transaction">The SQL Transaction context</param>
        /// <param name="whereTerms">The parameters of a Where clause (if any)</param>
        /// <returns>The number of matching rows</returns>
        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {            
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{	
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				
				string count = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[AddressBookPersonCompanyView] {0};",  whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					count = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + count;
				}
				count = transaction.Connection.Database.AdjustCollation(count);
				return (long)command.ExecuteScalar(count);
			}
        }

        /// <summary>
        /// Checks whether any row of the AddressBookPersonCompanyView table matches the criteria.
        /// </summary>
        /// <param name="transaction">The SQL Transaction context</param>
        /// <param name="whereTerms">The parameters of a Where clause (if any)</param>
        /// <returns>True if at least one row matches</returns>
        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {            
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{	
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				
				string exists = string.Format("IF (EXISTS(SELECT * FROM [dbo].[AddressBookPersonCompanyView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);",  whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					exists = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + exists;
				}
				exists = transaction.Connection.Database.AdjustCollation(exists);
				return (bool)command.ExecuteScalar(exists);
			}
        }

		/// <summary>
		/// Maps a Mobile cased property name to its SQL column name
		/// </summary>
		/// <param name="mobilePropertyName">The Mobile cased property name of a column</param>
		/// <returns>The SQL column name</returns>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
            return mobilePropertyName;
		}

        /// <summary>
        /// Indicates whether the column behind a Mobile cased property is indexed in SQL
        /// </summary>
        /// <param name="mobilePropertyName">The Mobile Cased property name of a column</param>
        /// <returns>True if the column is indexed</returns>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (sqlColumnName == "Contact_ID")
			{
				return true;
			}
			if (sqlColumnName == "Person")
			{
				return true;
			}
			if (sqlColumnName == "Company")
			{
				return true;
			}
			if (sqlColumnName == "Email_Address")
			{
				return true;
			}
			if (sqlColumnName == "Type")
			{
				return true;
			}
			if (sqlColumnName == "Contact_name")
			{
				return true;
			}
	
            return false;
        }

        /// <summary>
        /// Reads from the supplied SQL Reader into the supplied item.
        /// </summary>
        /// <param name="reader">The SQL reader</param>
        /// <param name="item">The item</param>
        /// <param name="columnIndex">The index to begin with, advanced past the columns read</param>
        public static void Read(Sage.SQL.Reader reader, AddressBookPersonCompanyView item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++,8);
			if(!reader.IsDBNull(columnIndex))
			{
				item.Contact_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Contact_ID = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
			{
				item.Person = reader.GetString(columnIndex);
			}
			else
			{
				item.Person = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
			{
				item.Company = reader.GetString(columnIndex);
			}
			else
			{
				item.Company = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
			{
				item.Email_Address = reader.GetString(columnIndex);
			}
			else
			{
				item.Email_Address = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
			{
				item.Type = reader.GetString(columnIndex);
			}
			else
			{
				item.Type = null;
			}
			++columnIndex;
			if(!reader.IsDBNull(columnIndex))
			{
				item.Contact_name = reader.GetString(columnIndex);
			}
			else
			{
				item.Contact_name = null;
			}
			++columnIndex;
			
			reader.Command.Transaction.EnrollRecord(item);
		}

        /// <summary>
        /// Reads the current row of the SQL reader into the supplied item.
        /// </summary>
        /// <param name="reader">The SQL reader.</param>
        /// <param name="item">The item to Read into</param>
        public static void Read(Sage.SQL.Reader reader, AddressBookPersonCompanyView item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

        /// <summary>
        /// Reads all record data from from the supplied SQL Reader into the supplied results container.
        /// </summary>
        /// <param name="reader">The SQL reader</param>
        /// <param name="result">The Dictionary of results.</param>
        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				AddressBookPersonCompanyView item = new AddressBookPersonCompanyView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}

            result._Dirty = false;
        }

        /// <summary>
        /// Reads all record data from from the supplied SQL Reader into the supplied results container.
        /// </summary>
        /// <param name="reader">The SQL reader</param>
        /// <param name="orderedResult">The ordered List of results.</param>
        public static void Read(Sage.SQL.Reader reader, List<AddressBookPersonCompanyView> orderedResult)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				AddressBookPersonCompanyView item = new AddressBookPersonCompanyView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		/// <summary>
        /// Represents the column list and column types for a AddressBookPersonCompanyView results SQL query
        /// </summary>
		public enum IndexedSQLColumns
        { 
			/// <summary>_Id</summary>
			_Id, 
			/// <summary>Contact_ID, nvarchar, 41 nullable</summary>
			Contact_ID, 
			/// <summary>Person, nvarchar, 35 nullable</summary>
			Person, 
			/// <summary>Company, nvarchar, 69 nullable</summary>
			Company, 
			/// <summary>Email_Address, nvarchar, 55 nullable</summary>
			Email_Address, 
			/// <summary>Type, nvarchar, 25 nullable</summary>
			Type, 
			/// <summary>Contact_name, nvarchar, 74 nullable</summary>
			Contact_name			
		}

		/// <summary>
		/// Represents the column list and column types for a AddressBookPersonCompanyView results SQL query
		/// </summary>
		public enum SQLColumns
		{
			/// <summary>_Id</summary>
			_Id,
			/// <summary>_RowVersion</summary>
			_RowVersion,
			/// <summary>Contact_ID, nvarchar(41)</summary>
			Contact_ID,
			/// <summary>Person, nvarchar(35)</summary>
			Person,
			/// <summary>Company, nvarchar(69)</summary>
			Company,
			/// <summary>Email_Address, nvarchar(55)</summary>
			Email_Address,
			/// <summary>Type, nvarchar(25)</summary>
			Type,
			/// <summary>Contact_name, nvarchar(74)</summary>
			Contact_name

		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> results = new List<object>(values.Length);
			foreach(object value in values)
			{
				switch(column)
				{
					case IndexedSQLColumns.Contact_ID: 
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Person: 
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Company: 
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Email_Address: 
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Type: 
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Contact_name: 
						results.Add(Convert.ToString(value));
						break;
					default:
						results.Add(value);
						break;
				}
			}

			return results.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> results = new List<object>(values.Length);
			foreach(object value in values)
			{
				switch(column)
				{
					case SQLColumns._Id:
						results.Add(System.Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Contact_ID: 
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Person: 
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Company: 
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Email_Address: 
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Type: 
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Contact_name: 
						results.Add(Convert.ToString(value));
						break;
					default:
						results.Add(value);
						break;
				}
			}

			return results.ToArray();
		}
        /// <summary>
        /// Defines a table or subtable of AddressBookPersonCompanyView
        /// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<AddressBookPersonCompanyView> list = new List<AddressBookPersonCompanyView>();
			public EnhancedList() {  }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<AddressBookPersonCompanyView> other) { this.list = other; }
			public void Add(AddressBookPersonCompanyView item) { list.Add(item); }
			public void AddRange(IEnumerable<AddressBookPersonCompanyView> items) { list.AddRange(items); }
			public int BinarySearch(AddressBookPersonCompanyView item) { return list.BinarySearch(item); }
			public int BinarySearch(AddressBookPersonCompanyView item, IComparer<AddressBookPersonCompanyView> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, AddressBookPersonCompanyView item, IComparer<AddressBookPersonCompanyView> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(AddressBookPersonCompanyView item) { return list.Contains(item); }
			public void CopyTo(AddressBookPersonCompanyView[] array) { list.CopyTo(array); }
			public void CopyTo(AddressBookPersonCompanyView[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, AddressBookPersonCompanyView[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<AddressBookPersonCompanyView> match) { return list.Exists(match); }
			public AddressBookPersonCompanyView Find(Predicate<AddressBookPersonCompanyView> match) { return list.Find(match); }
			public List<AddressBookPersonCompanyView> FindAll(Predicate<AddressBookPersonCompanyView> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<AddressBookPersonCompanyView> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<AddressBookPersonCompanyView> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<AddressBookPersonCompanyView> match) { return list.FindIndex(startIndex, count, match); }
			public AddressBookPersonCompanyView FindLast(Predicate<AddressBookPersonCompanyView> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<AddressBookPersonCompanyView> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<AddressBookPersonCompanyView> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<AddressBookPersonCompanyView> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<AddressBookPersonCompanyView> action) { list.ForEach(action); }
			public List<AddressBookPersonCompanyView>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<AddressBookPersonCompanyView> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(AddressBookPersonCompanyView item) { return list.IndexOf(item); }
			public int IndexOf(AddressBookPersonCompanyView item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(AddressBookPersonCompanyView item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, AddressBookPersonCompanyView item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<AddressBookPersonCompanyView> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(AddressBookPersonCompanyView item) { return list.LastIndexOf(item); }
			public int LastIndexOf(AddressBookPersonCompanyView item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(AddressBookPersonCompanyView item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(AddressBookPersonCompanyView item) { return list.Remove(item); }
			public int RemoveAll(Predicate<AddressBookPersonCompanyView> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<AddressBookPersonCompanyView> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<AddressBookPersonCompanyView> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<AddressBookPersonCompanyView> comparer) { list.Sort(index, count, comparer); }
			public AddressBookPersonCompanyView[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<AddressBookPersonCompanyView> match) { return list.TrueForAll(match); }
			public long TotalRowCount { get; set; }

			public static implicit operator List<AddressBookPersonCompanyView>(EnhancedList eList)
			{
				return eList.list;
			}
		}
		
		/// <summary>
		/// Defines the columns (schema) of the AddressBookPersonCompanyView table.
		/// </summary>
		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Sage.SQL.Column Contact_ID = new Sage.SQL.Column("Contact_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Sage.SQL.Column Person = new Sage.SQL.Column("Person", Sage.SQL.Datatype.NVarchar, true, 0, 35, default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Sage.SQL.Column Company = new Sage.SQL.Column("Company", Sage.SQL.Datatype.NVarchar, true, 0, 69, default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Sage.SQL.Column Email_Address = new Sage.SQL.Column("Email_Address", Sage.SQL.Datatype.NVarchar, true, 0, 55, default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Sage.SQL.Column Type = new Sage.SQL.Column("Type", Sage.SQL.Datatype.NVarchar, true, 0, 25, default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Sage.SQL.Column Contact_name = new Sage.SQL.Column("Contact_name", Sage.SQL.Datatype.NVarchar, true, 0, 74, default(int?), default(int?), default(decimal?), default(decimal?));

			/// <summary>
			/// Emits a Sage.SQL.Column based upon the supplied SQL column Name
			/// </summary>
			/// <param name="columnName">The SQL Column Name</param>
			/// <returns>A Sage.SQL.Column schema definition</returns>
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			
			/// <summary>
			/// Emits a Sage.SQL.Column based upon the supplied SQL column Name
			/// </summary>
			/// <param name="column">Represents the Sage.SQL.AddressBookPersonCompanyView.SQLColumns enumerated index that indexes into a AddressBookPersonCompanyView SQL table</param>
			/// <returns>A Sage.SQL.Column schema definition</returns>
			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					case SQLColumns._Id: return ColumnInformation._Id;
					case SQLColumns._RowVersion: return ColumnInformation._RowVersion;
					case SQLColumns.Contact_ID: return ColumnInformation.Contact_ID;
					case SQLColumns.Person: return ColumnInformation.Person;
					case SQLColumns.Company: return ColumnInformation.Company;
					case SQLColumns.Email_Address: return ColumnInformation.Email_Address;
					case SQLColumns.Type: return ColumnInformation.Type;
					case SQLColumns.Contact_name: return ColumnInformation.Contact_name;
		
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Contact_ID: return Contact_ID;
					case IndexedSQLColumns.Person: return Person;
					case IndexedSQLColumns.Company: return Company;
					case IndexedSQLColumns.Email_Address: return Email_Address;
					case IndexedSQLColumns.Type: return Type;
					case IndexedSQLColumns.Contact_name: return Contact_name;
		
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}			
		}

        /// <summary>
        /// A WHERE clause term of a AddressBookPersonCompanyView query
        /// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params Object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params Object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params Object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params Object[] values) : base(column, op, values) { }
		}
		
        /// <summary>
        /// A WHERE clause criteria set, terms are linked by the DyadicOperator (AND, OR)
        /// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			
			/// <summary>
			/// Default constructor
			/// </summary>
			public WhereTerms() 
			{  
			}
			/// <summary>
			/// A constructor that allows the record set to be linked by a DyadicOperator, namely 'AND' or 'OR'.
			/// </summary>
			/// <param name="dyadicOperator">Must be Sage.SQL.DyadicOperator.And or Sage.SQL.DyadicOperator.Or</param>
			public WhereTerms(string dyadicOperator)
			{
				dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}

			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params Object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params Object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params Object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params Object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params Object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params Object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params Object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params Object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms criteriaSet = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(IndexedSQLColumns column in columns)
				{
					criteriaSet.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(criteriaSet);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms criteriaSet = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(string column in columns)
				{
					criteriaSet.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(criteriaSet);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms criteriaSet = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					criteriaSet.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(criteriaSet);
			}

			public override string ToString()
			{
				if(this.Count == 0 && innerTerms.Count == 0)
				{
					return string.Empty;
				}
				return string.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				List<string> set = new List<string>();
				foreach (WhereTerm term in this)
				{
					set.Add(term.ToString());
				}

				foreach (WhereTerms term in innerTerms)
				{
					set.Add(term.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), set));
			}
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach(WhereTerm term in this)
				{
					term.BindParameters(command);
				}
			
				foreach (WhereTerms terms in innerTerms)
				{
					terms.BindParameters(command);
				}
			}
			
            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }

                foreach (WhereTerms terms in innerTerms)
                {
                    if (terms.NeedsDateNow())
                    {
                        return true;
                    }
                }

                return false;
            }

		}

        /// <summary>
        /// The term of an ORDER BY clause of a AddressBookPersonCompanyView SQL query.
        /// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }

		}

        /// <summary>
        /// The ORDER BY of a AddressBookPersonCompanyView SQL query, collection of AddressBookPersonCompanyView OrderByTerms
        /// </summary>
		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set; }
			public int Take { get; protected set; }
			public Int64 TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if(this.Count == 0)
				{
					return string.Empty;
				}
				string escapedTerms = string.Format("ORDER BY {0}", string.Join(", ", this));
				if(Skip != 0 || Take != int.MaxValue)
				{
					escapedTerms += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return escapedTerms;
			}
		}

        /// <summary>
        /// A named sub-table of an AddressBookPersonCompanyView query
        /// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name): base(name) {  }
					
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		// Contained explicitly here is the list of permission Names that must be granted.
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.AddressBookPersonCompanyView¦UnitTest", @"MP > Mobile Projects", @"MP > RFIs", @"MP > Field Reports" };
		
		/// <summary>
		/// Supplies the SQL Column names list of a AddressBookPersonCompanyView object for ExecuteReader operations.
		/// </summary>
		public static string[] SQLColumnNames { get; } = { @"_Id", @"_RowVersion", @"Contact_ID", @"Person", @"Company", @"Email_Address", @"Type", @"Contact_name" };
		
		/// <summary>
		/// A collection of AddressBookPersonCompanyView keyed by PrimaryKey that tracks whether it needs to be persisted.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, AddressBookPersonCompanyView>
		{
			private bool _dirty;
			/// <summary>
			/// List of items in this collection that need to be deleted
			/// </summary>
			private List<AddressBookPersonCompanyView> _deleted = new List<AddressBookPersonCompanyView>();

			/// <summary>
			/// Default constructor
			/// </summary>
			public PrimaryKeyContainer()
			{ }

			/// <summary>
			/// Returns a List of AddressBookPersonCompanyView
			/// </summary>
			/// <returns>List of AddressBookPersonCompanyView</returns>
			public List<AddressBookPersonCompanyView> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }

			/// <summary>
            /// Indicates that there are dirty entries
            /// </summary>
			public bool _Dirty
			{
				get
				{
					foreach (AddressBookPersonCompanyView value in this.Values)
					{
						if (value._Dirty)
						{
							return true;
						}
					}
					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (AddressBookPersonCompanyView instance in this.Values)
				{
					transaction.EnrollRecord(instance);
				}
			}

			public new void Add(PrimaryKey key, AddressBookPersonCompanyView item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(AddressBookPersonCompanyView item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				// keep each item of this collection in the _deleted list before clearing.
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
	}
}
