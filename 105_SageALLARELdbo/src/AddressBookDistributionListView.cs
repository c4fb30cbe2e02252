using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
	#region AddressBookDistributionListView
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class AddressBookDistributionListView : Sage.SQL.GuidRecord , IPOCOCommon
	{
		#region Members and Properties
		/// <summary>
		/// Can be set to a null value. The table type is <see cref="Sage.SQL.Datatype.Int"/>.
		/// </summary>
		public System.Nullable<int> Job_Index
		{
			get { return this._Job_Index; }
			set
			{
				this._Job_Index = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		private System.Nullable<int> _Job_Index;
	
		/// <summary>
		/// Can be set to a null value. The table type is <see cref="Sage.SQL.Datatype.NVarchar"/> with a length of 41.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Length is greater than 41</exception>
		public string DL_Contact_ID
		{
			get { return this._DL_Contact_ID; }
			set
			{
				if (null != value && value.Length > 41) throw new ArgumentOutOfRangeException("DL_Contact_ID", "Sage.SUDA.dbo.AddressBookDistributionListView.DL_Contact_ID.Length cannot be greater than 41.");
				this._DL_Contact_ID = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		private string _DL_Contact_ID;
	
		/// <summary>
		/// Can be set to a null value. The table type is <see cref="Sage.SQL.Datatype.NVarchar"/> with a length of 69.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Length is greater than 69</exception>
		public string DL_Name
		{
			get { return this._DL_Name; }
			set
			{
				if (null != value && value.Length > 69) throw new ArgumentOutOfRangeException("DL_Name", "Sage.SUDA.dbo.AddressBookDistributionListView.DL_Name.Length cannot be greater than 69.");
				this._DL_Name = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		private string _DL_Name;
	
		/// <summary>
		/// Can be set to a null value. The table type is <see cref="Sage.SQL.Datatype.NVarchar"/> with a length of 41.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Length is greater than 41</exception>
		public string Contact_ID
		{
			get { return this._Contact_ID; }
			set
			{
				if (null != value && value.Length > 41) throw new ArgumentOutOfRangeException("Contact_ID", "Sage.SUDA.dbo.AddressBookDistributionListView.Contact_ID.Length cannot be greater than 41.");
				this._Contact_ID = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		private string _Contact_ID;
	
		/// <summary>
		/// Can be set to a null value. The table type is <see cref="Sage.SQL.Datatype.NVarchar"/> with a length of 69.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Length is greater than 69</exception>
		public string Contact_Name
		{
			get { return this._Contact_Name; }
			set
			{
				if (null != value && value.Length > 69) throw new ArgumentOutOfRangeException("Contact_Name", "Sage.SUDA.dbo.AddressBookDistributionListView.Contact_Name.Length cannot be greater than 69.");
				this._Contact_Name = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		private string _Contact_Name;
	
		/// <summary>
		/// Can be set to a null value. The table type is <see cref="Sage.SQL.Datatype.NVarchar"/> with a length of 25.
		/// </summary>
		/// <exception cref="System.ArgumentOutOfRangeException">Length is greater than 25</exception>
		public string Type
		{
			get { return this._Type; }
			set
			{
				if (null != value && value.Length > 25) throw new ArgumentOutOfRangeException("Type", "Sage.SUDA.dbo.AddressBookDistributionListView.Type.Length cannot be greater than 25.");
				this._Type = value;
				base._Modified = DateTime.UtcNow;
			}
		}
		private string _Type;
	
		#endregion
	
		#region SelectBy...
		/// <summary>
		/// Selects all records from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>The strongly typed primary key container </returns>
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦S]"))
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
		/// Selects all records from the database in a list.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>The strongly typed list </returns>
		public static List<AddressBookDistributionListView> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = 2147483647)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦S]"))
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
		/// Selects an instance of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="id">The id</param>
		/// <returns>
		/// An instance of AddressBookDistributionListView
		/// </returns>
		public static AddressBookDistributionListView SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						AddressBookDistributionListView result = new AddressBookDistributionListView();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Selects a container of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Job_Index">The Job_Index</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A container of AddressBookDistributionListView
		/// </returns>
		public static PrimaryKeyContainer Select_By_Job_Index(Sage.SQL.Transaction transaction, System.Nullable<int> Job_Index, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Job_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a container of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="DL_Contact_ID">The DL_Contact_ID</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A container of AddressBookDistributionListView
		/// </returns>
		public static PrimaryKeyContainer Select_By_DL_Contact_ID(Sage.SQL.Transaction transaction, string DL_Contact_ID, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("DL_Contact_ID", DL_Contact_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦DL_Contact_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a container of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="DL_Name">The DL_Name</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A container of AddressBookDistributionListView
		/// </returns>
		public static PrimaryKeyContainer Select_By_DL_Name(Sage.SQL.Transaction transaction, string DL_Name, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("DL_Name", DL_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦DL_Name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a container of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Contact_ID">The Contact_ID</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A container of AddressBookDistributionListView
		/// </returns>
		public static PrimaryKeyContainer Select_By_Contact_ID(Sage.SQL.Transaction transaction, string Contact_ID, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contact_ID", Contact_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Contact_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a container of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Contact_Name">The Contact_Name</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A container of AddressBookDistributionListView
		/// </returns>
		public static PrimaryKeyContainer Select_By_Contact_Name(Sage.SQL.Transaction transaction, string Contact_Name, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contact_Name", Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Contact_Name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a container of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Type">The Type</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A container of AddressBookDistributionListView
		/// </returns>
		public static PrimaryKeyContainer Select_By_Type(Sage.SQL.Transaction transaction, string Type, int skip = 0, int take = 2147483647)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Type", Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Type]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}
	
		/// <summary>
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Job_Index">The Job_Index</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A list of AddressBookDistributionListView
		/// </returns>
		public static List<AddressBookDistributionListView> SelectList_By_Job_Index(Sage.SQL.Transaction transaction, System.Nullable<int> Job_Index, int skip = 0, int take = 2147483647)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Job_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="DL_Contact_ID">The DL_Contact_ID</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A list of AddressBookDistributionListView
		/// </returns>
		public static List<AddressBookDistributionListView> SelectList_By_DL_Contact_ID(Sage.SQL.Transaction transaction, string DL_Contact_ID, int skip = 0, int take = 2147483647)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("DL_Contact_ID", DL_Contact_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦DL_Contact_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="DL_Name">The DL_Name</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A list of AddressBookDistributionListView
		/// </returns>
		public static List<AddressBookDistributionListView> SelectList_By_DL_Name(Sage.SQL.Transaction transaction, string DL_Name, int skip = 0, int take = 2147483647)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("DL_Name", DL_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦DL_Name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Contact_ID">The Contact_ID</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A list of AddressBookDistributionListView
		/// </returns>
		public static List<AddressBookDistributionListView> SelectList_By_Contact_ID(Sage.SQL.Transaction transaction, string Contact_ID, int skip = 0, int take = 2147483647)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contact_ID", Contact_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Contact_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Contact_Name">The Contact_Name</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A list of AddressBookDistributionListView
		/// </returns>
		public static List<AddressBookDistributionListView> SelectList_By_Contact_Name(Sage.SQL.Transaction transaction, string Contact_Name, int skip = 0, int take = 2147483647)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Contact_Name", Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Contact_Name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="Type">The Type</param>
		/// <param name="skip">The number of records to skip for paging</param>
		/// <param name="take">The number of records to return for paging</param>
		/// <returns>
		/// A list of AddressBookDistributionListView
		/// </returns>
		public static List<AddressBookDistributionListView> SelectList_By_Type(Sage.SQL.Transaction transaction, string Type, int skip = 0, int take = 2147483647)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Type", Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[AddressBookDistributionListView¦B¦Type]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
				return result;
			}
		}
		#endregion

		#region SelectWithCriteriaOrderBy
		/// <summary>
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="whereTerms">The WHERE clause terms</param>
		/// <param name="orderBy">The ORDER BY clause terms</param>
		/// <returns>A container of AddressBookDistributionListView</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				if (null == whereTerms) whereTerms = new WhereTerms();
				if (null == orderBy)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var isEnhanced = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);

				var dateTimeNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow()) dateTimeNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var rowCountSql = string.Empty;
				if (isEnhanced)
				{
					rowCountSql = $@"SELECT COUNT_BIG(*) FROM [dbo].[AddressBookDistributionListView] {whereTerms};";
				}

				var sql = $@"{dateTimeNowDeclaration}
{rowCountSql}
DECLARE @_Ids [dbo].[AddressBookDistributionListView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookDistributionListView] {whereTerms} {orderBy};
EXEC [dbo].[AddressBookDistributionListView¦B¦_Ids] @_Ids;";

				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (isEnhanced)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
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
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="whereTerms">The WHERE clause terms</param>
		/// <param name="orderBy">The ORDER BY clause terms</param>
		/// <returns>A list of AddressBookDistributionListView</returns>
		public static List<AddressBookDistributionListView> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<AddressBookDistributionListView> result = new List<AddressBookDistributionListView>();
			using (var command = transaction.CreateCommand())
			{
				if (null == whereTerms) whereTerms = new WhereTerms();
				if (null == orderBy)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var isEnhanced = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);

				var dateTimeNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow()) dateTimeNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var rowCountSql = string.Empty;
				if (isEnhanced)
				{
					rowCountSql = $@"SELECT COUNT_BIG(*) FROM [dbo].[AddressBookDistributionListView] {whereTerms};";
				}

				var sql = $@"{dateTimeNowDeclaration}
{rowCountSql}
DECLARE @_Ids [dbo].[AddressBookDistributionListView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[AddressBookDistributionListView] {whereTerms} {orderBy};
EXEC [dbo].[AddressBookDistributionListView¦B¦_Ids] @_Ids;";

				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (isEnhanced)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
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
		/// Selects a list of AddressBookDistributionListView from the database.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="whereTerms">The WHERE clause terms</param>
		/// <param name="orderBy">The ORDER BY clause terms</param>
		/// <returns>An enhanced list of AddressBookDistributionListView</returns>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (null == orderBy)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}
		
		/// <summary>
		/// Selects an enhanced list of DistributionListView from the database that matches a specific criteria.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="whereTerms">The WHERE clause terms</param>
		/// <param name="orderBy">The ORDER BY clause terms</param>
		/// <param name="searchColumns">The columns to search in</param>
		/// <param name="criteria">The search criteria</param>
		/// <returns>An enhanced list of AddressBookDistributionListView from the database</returns>
		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var split = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var matches = split.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			var ors = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (var col in searchColumns)
			{
				var ands = new WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var match in matches.Where(x => !string.IsNullOrEmpty(x)))
				{
					ands.Add(col, Sage.SQL.ComparisonOperator.Contains, match);
				}
				ors.Add(ands);
			}

			WhereTerms filter = new WhereTerms(Sage.SQL.DyadicOperator.And);
			if (null != whereTerms && whereTerms.ToString().Length > 0) filter.Add(whereTerms);
			if (0 < searchColumns.Count && matches.Any(x => !string.IsNullOrEmpty(x))) filter.Add(ors);

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, filter, orderBy);
		}
		#endregion

		#region SelectCount/CountWhere
		/// <summary>
		/// Returns the number of rows that match a given criteria.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="whereTerms">The WHERE clause terms</param>
		/// <returns>The row count >= 0</returns>
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (null == whereTerms) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				var sql = $@"SELECT COUNT_BIG(*) FROM [dbo].[AddressBookDistributionListView] {whereTerms};";
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}
		
		/// <summary>
		/// Returns whether or not a row exists that meets the criteria.
		/// </summary>
		/// <param name="transaction">The transaction to execute the command</param>
		/// <param name="whereTerms">The WHERE clause terms</param>
		/// <returns>True if a row was found, otherwise false</returns>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (null == whereTerms) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				var sql = $@"IF (EXISTS(SELECT * FROM [dbo].[AddressBookDistributionListView] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}
		#endregion

		#region SQL Column Name Lists
		private static readonly string[] metaDataTaskPermissions = { "Sage.SUDA.dbo.AddressBookDistributionListView¦UnitTest","MP > Mobile Projects","MP > RFIs","MP > Field Reports" };

		/// <summary>
		/// Gets the SQL column names.
		/// </summary>
		/// <value>The SQL column names.</value>
		public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "Job_Index", "DL_Contact_ID", "DL_Name", "Contact_ID", "Contact_Name", "Type" };

		/// <summary>
		/// Gets the SQL column names list.
		/// </summary>
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
		
		/// <summary>
		/// Gets the name of the SQL column from the mobile property.
		/// </summary>
		/// <param name="mobilePropertyName">Name of the mobile property.</param>
		/// <returns>System.String.</returns>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			return mobilePropertyName;
		}

		/// <summary>
		/// Determines whether [is property indexed in SQL] [the specified mobile property name].
		/// </summary>
		/// <param name="mobilePropertyName">Name of the mobile property.</param>
		/// <returns><c>true</c> if [is property indexed in SQL] [the specified mobile property name]; otherwise, <c>false</c>.</returns>
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string name = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
	
			if ("Job_Index" == name) return true;
			if ("DL_Contact_ID" == name) return true;
			if ("DL_Name" == name) return true;
			if ("Contact_ID" == name) return true;
			if ("Contact_Name" == name) return true;
			if ("Type" == name) return true;

			return false;
		}

		#endregion

		#region Read methods
		public static void Read(Sage.SQL.Reader reader, AddressBookDistributionListView item, ref int columnIndex)
		{
            item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (reader.IsDBNull(columnIndex)) item.Job_Index = null;
            else item.Job_Index = reader.GetInt32(columnIndex);
            columnIndex++;
            if (reader.IsDBNull(columnIndex)) item.DL_Contact_ID = null;
            else item.DL_Contact_ID = reader.GetString(columnIndex);
            columnIndex++;
            if (reader.IsDBNull(columnIndex)) item.DL_Name = null;
            else item.DL_Name = reader.GetString(columnIndex);
            columnIndex++;
            if (reader.IsDBNull(columnIndex)) item.Contact_ID = null;
            else item.Contact_ID = reader.GetString(columnIndex);
            columnIndex++;
            if (reader.IsDBNull(columnIndex)) item.Contact_Name = null;
            else item.Contact_Name = reader.GetString(columnIndex);
            columnIndex++;
            if (reader.IsDBNull(columnIndex)) item.Type = null;
            else item.Type = reader.GetString(columnIndex);
            columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
        }
		
		public static void Read(Sage.SQL.Reader reader, AddressBookDistributionListView item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		/// <summary>
		/// Reads the records from the reader into a strongly typed container.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="result">The strongly typed container.</param>
		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				AddressBookDistributionListView item = new AddressBookDistributionListView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		/// <summary>
		/// Reads the records from the reader into an ordered list.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="orderedResult">The ordered result.</param>
		public static void Read(Sage.SQL.Reader reader, List<AddressBookDistributionListView> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				AddressBookDistributionListView item = new AddressBookDistributionListView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion

		/// <summary>
		/// Casts the column values to strongly typed .NET entities (Int32, String, etc).
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="values">The column values.</param>
		/// <returns>An array of column values casted to strongly typed .NET entities </returns>
		private static object[] CastColumn(AddressBookDistributionListView.IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Job_Index:
						result.Add(System.Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.DL_Contact_ID:
						result.Add(System.Convert.ToString(value));
						break;
					case IndexedSQLColumns.DL_Name:
						result.Add(System.Convert.ToString(value));
						break;
					case IndexedSQLColumns.Contact_ID:
						result.Add(System.Convert.ToString(value));
						break;
					case IndexedSQLColumns.Contact_Name:
						result.Add(System.Convert.ToString(value));
						break;
					case IndexedSQLColumns.Type:
						result.Add(System.Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Casts the column values to strongly typed .NET entities (Int32, String, etc).
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="values">The column values.</param>
		/// <returns>An array of column values casted to strongly typed .NET entities </returns>
		private static object[] CastColumn(AddressBookDistributionListView.SQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						result.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Job_Index:
						result.Add(System.Convert.ToInt32(value));
						break;
					case SQLColumns.DL_Contact_ID:
						result.Add(System.Convert.ToString(value));
						break;
					case SQLColumns.DL_Name:
						result.Add(System.Convert.ToString(value));
						break;
					case SQLColumns.Contact_ID:
						result.Add(System.Convert.ToString(value));
						break;
					case SQLColumns.Contact_Name:
						result.Add(System.Convert.ToString(value));
						break;
					case SQLColumns.Type:
						result.Add(System.Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		#region PrimaryKey
		/// <summary>
		/// Provides strong type information for the DistributionListView primary keys
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other)
				: base(other)
			{ }

			public PrimaryKey(AddressBookDistributionListView item)
				: base(item)
			{ }

			public PrimaryKey(System.Guid id)
				: base(id)
			{ }
			
			public static implicit operator PrimaryKey(System.Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator System.Guid(PrimaryKey key)
			{
				return key.Id;
			}
	
			public static implicit operator PrimaryKey(AddressBookDistributionListView item)
			{
				return new PrimaryKey(item._Id);
			} 
		}
	
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, AddressBookDistributionListView>
		{
			private bool _dirty = false;
			private List<AddressBookDistributionListView> _deleted = new List<AddressBookDistributionListView>();
			/// <summary>
			/// A public constructor for PrimaryKeyContainer.
			/// </summary>
			public PrimaryKeyContainer()
			{
			}
			
			/// <summary>
			/// Converts the primary key container do a simple list.
			/// </summary>
			/// <returns>The simple list of records</returns>
			public List<AddressBookDistributionListView> ToList()
			{
				return this.Values.ToList();
			}
		
			/// <summary>
			/// Gets or sets the total count of records in the database that match the criteria of entities in the container.
			/// </summary>
			/// <value>
			/// The total count.
			/// </value>
			public System.Nullable<int> TotalCount { get; set; }
	
			/// <summary>
			/// Gets or sets a value indicating whether any records in the container are dirty.
			/// </summary>
			/// <value>
			///   <c>true</c> if [_ dirty]; otherwise, <c>false</c>.
			/// </value>
			public bool _Dirty
			{
				get
				{
					foreach (AddressBookDistributionListView record in this.Values)
					{
						if (record._Dirty) return true;
					}
					return _dirty;
				}
				set { _dirty = value; } 
			}
			
			/// <summary>
			/// Enrolls all records in the specified transaction.
			/// </summary>
			/// <param name="transaction">The <see cref="Sage.SQL.Transaction" /> to enroll all of the records in.</param>
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (AddressBookDistributionListView record in this.Values)
				{
					transaction.EnrollRecord(record);
				}
			}
	
			/// <summary>
			/// Add an item to the container, using the specified unique id.
			/// </summary>
			/// <param name="key">The primary key</param>
			/// <param name="item">The AddressBookDistributionListView item</param>
			public void Add(PrimaryKey key, AddressBookDistributionListView item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			
			/// <summary>
			/// Add an item to the container using the item's Id property as the key
			/// </summary>
			/// <param name="item">The AddressBookDistributionListView item</param>
			public void Add(AddressBookDistributionListView item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}
	
			public void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}
	
			public bool Remove(PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		#endregion
	
		#region EnhancedList
		/// <summary>
		/// Provides an enhanced non-binary searchable list.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			#region List methods
			public readonly List<AddressBookDistributionListView> list = new List<AddressBookDistributionListView>();
	
			/// <summary>
			/// Initializes an instance of the <see cref="AddressBookDistributionListView.EnhancedList" /> class.
			/// </summary>
			public EnhancedList()
			{
			}
	
			/// <summary>
			/// Initializes an instance of the <see cref="AddressBookDistributionListView.EnhancedList" /> class.
			/// </summary>
			/// <param name="capacity">The capacity.</param>
			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}
	
			public EnhancedList(List<AddressBookDistributionListView> other)
			{
				this.list = other;
			}
	
			/// <summary>
			/// Adds the specified item.
			/// </summary>
			/// <param name="item">The item.</param>
			public void Add(AddressBookDistributionListView item)
			{
				this.list.Add(item);
			}
	
			
			/// <summary>
			/// Adds the range.
			/// </summary>
			/// <param name="items">The items.</param>
			public void AddRange(IEnumerable<AddressBookDistributionListView> items)
			{
				this.list.AddRange(items);
			}
			
			/// <summary>
			/// Binaries the search.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>System.Int32.</returns>
			public int BinarySearch(AddressBookDistributionListView item)
			{
				return this.list.BinarySearch(item);
			}
	
			/// <summary>
			/// Binaries the search.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="comparer">The comparer.</param>
			/// <returns>System.Int32.</returns>
			public int BinarySearch(AddressBookDistributionListView item, IComparer<AddressBookDistributionListView> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}
	
			/// <summary>
			/// Binaries the search.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <param name="item">The item.</param>
			/// <param name="comparer">The comparer.</param>
			/// <returns>System.Int32.</returns>
			public int BinarySearch(int index, int count, AddressBookDistributionListView item, IComparer<AddressBookDistributionListView> comparer)
			{
				return this.list.BinarySearch(index, count, item, comparer);
			}
	
			/// <summary>
			/// Gets or sets the capacity.
			/// </summary>
			/// <value>The capacity.</value>
			public int Capacity
			{
				get { return this.list.Capacity; }
				set { this.list.Capacity = value; }
			}
	
			/// <summary>
			/// Clears this instance.
			/// </summary>
			public void Clear()
			{
				this.list.Clear();
			}
	
			/// <summary>
			/// Determines whether the specified item is contained.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns><c>true</c> if the specified item is contained; otherwise, <c>false</c>.</returns>
			public bool Contains(AddressBookDistributionListView item)
			{
				return this.list.Contains(item);
			}
	
			/// <summary>
			/// Copies to.
			/// </summary>
			/// <param name="array">The _array.</param>
			public void CopyTo(AddressBookDistributionListView[] array)
			{
				this.list.CopyTo(array);
			}
	
			/// <summary>
			/// Copies to.
			/// </summary>
			/// <param name="array">The _array.</param>
			/// <param name="arrayIndex">Index of the _array.</param>
			public void CopyTo(AddressBookDistributionListView[] array, int arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}
	
			/// <summary>
			/// Copies to.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="array">The _array.</param>
			/// <param name="arrayIndex">Index of the _array.</param>
			/// <param name="count">The count.</param>
			public void CopyTo(int index, AddressBookDistributionListView[] array, int arrayIndex, int count)
			{
				this.list.CopyTo(index, array, arrayIndex, count);
			}
	
			/// <summary>
			/// Gets the number of rows in the container.
			/// </summary>
			/// <value>The number of rows in the container.</value>
			public int Count
			{
				get { return this.list.Count; }
			}
	
			/// <summary>
			/// Determines whether the specified match exists.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns><c>true</c> if the specified match exists; otherwise, <c>false</c>.</returns>
			public bool Exists(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.Exists(match);
			}
	
			/// <summary>
			/// Finds the specified match.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>AddressBookDistributionListView.</returns>
			public AddressBookDistributionListView Find(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.Find(match);
			}
	
			/// <summary>
			/// Finds all.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>List&lt;AddressBookDistributionListView&gt;.</returns>
			public List<AddressBookDistributionListView> FindAll(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindAll(match);
			}
	
			/// <summary>
			/// Finds the index.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>System.Int32.</returns>
			public int FindIndex(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindIndex(match);
			}
	
			/// <summary>
			/// Finds the index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="match">The match.</param>
			/// <returns>System.Int32.</returns>
			public int FindIndex(int startIndex, Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindIndex(startIndex, match);
			}
	
			/// <summary>
			/// Finds the index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="count">The count.</param>
			/// <param name="match">The match.</param>
			/// <returns>System.Int32.</returns>
			public int FindIndex(int startIndex, int count, Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}
	
			/// <summary>
			/// Finds the last.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>AddressBookDistributionListView.</returns>
			public AddressBookDistributionListView FindLast(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindLast(match);
			}
	
			/// <summary>
			/// Finds the last index.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>System.Int32.</returns>
			public int FindLastIndex(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindLastIndex(match);
			}
	
			/// <summary>
			/// Finds the last index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="match">The match.</param>
			/// <returns>System.Int32.</returns>
			public int FindLastIndex(int startIndex, Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}
	
			/// <summary>
			/// Finds the last index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="count">The count.</param>
			/// <param name="match">The match.</param>
			/// <returns>System.Int32.</returns>
			public int FindLastIndex(int startIndex, int count, Predicate<AddressBookDistributionListView> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}
	
			/// <summary>
			/// Fors the each.
			/// </summary>
			/// <param name="action">The action.</param>
			public void ForEach(Action<AddressBookDistributionListView> action)
			{
				this.list.ForEach(action);
			}
	
			/// <summary>
			/// Gets the enumerator.
			/// </summary>
			/// <returns>List&lt;AddressBookDistributionListView&gt;.Enumerator.</returns>
			public List<AddressBookDistributionListView>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}
	
			/// <summary>
			/// Gets the range.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <returns>List&lt;AddressBookDistributionListView&gt;.</returns>
			public List<AddressBookDistributionListView> GetRange(int index, int count)
			{
				return this.list.GetRange(index, count);
			}
	
			/// <summary>
			/// Indexes the of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>System.Int32.</returns>
			public int IndexOf(AddressBookDistributionListView item)
			{
				return this.list.IndexOf(item);
			}
	
			/// <summary>
			/// Indexes the of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <returns>System.Int32.</returns>
			public int IndexOf(AddressBookDistributionListView item, int index)
			{
				return this.list.IndexOf(item, index);
			}
	
			/// <summary>
			/// Indexes the of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <returns>System.Int32.</returns>
			public int IndexOf(AddressBookDistributionListView item, int index, int count)
			{
				return this.list.IndexOf(item, index, count);
			}
	
			/// <summary>
			/// Inserts the specified index.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="item">The item.</param>
			public void Insert(int index, AddressBookDistributionListView item)
			{
				this.list.Insert(index, item);
			}
	
			/// <summary>
			/// Inserts the range.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="collection">The collection.</param>
			public void InsertRange(int index, IEnumerable<AddressBookDistributionListView> collection)
			{
				this.list.InsertRange(index, collection);
			}
	
			/// <summary>
			/// Lasts the index of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>System.Int32.</returns>
			public int LastIndexOf(AddressBookDistributionListView item)
			{
				return this.list.LastIndexOf(item);
			}
	
			/// <summary>
			/// Lasts the index of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <returns>System.Int32.</returns>
			public int LastIndexOf(AddressBookDistributionListView item, int index)
			{
				return this.list.LastIndexOf(item, index);
			}
	
			/// <summary>
			/// Lasts the index of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <returns>System.Int32.</returns>
			public int LastIndexOf(AddressBookDistributionListView item, int index, int count)
			{
				return this.list.LastIndexOf(item, index, count);
			}
	
			/// <summary>
			/// Removes the specified item.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns><c>true</c> if removed, <c>false</c> otherwise.</returns>
			public bool Remove(AddressBookDistributionListView item)
			{
				return this.list.Remove(item);
			}
	
			/// <summary>
			/// Removes all.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>System.Int32.</returns>
			public int RemoveAll(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.RemoveAll(match);
			}
	
			/// <summary>
			/// Removes at.
			/// </summary>
			/// <param name="index">The index.</param>
			public void RemoveAt(int index)
			{
				this.list.RemoveAt(index);
			}
	
			/// <summary>
			/// Removes the range.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			public void RemoveRange(int index, int count)
			{
				this.list.RemoveRange(index, count);
			}
	
			/// <summary>
			/// Reverses this instance.
			/// </summary>
			public void Reverse()
			{
				this.list.Reverse();
			}
	
			/// <summary>
			/// Reverses the specified index.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			public void Reverse(int index, int count)
			{
				this.list.Reverse(index, count);
			}
	
			/// <summary>
			/// Sorts this instance.
			/// </summary>
			public void Sort()
			{
				this.list.Sort();
			}
	
			/// <summary>
			/// Sorts the specified comparison.
			/// </summary>
			/// <param name="comparison">The comparison.</param>
			public void Sort(Comparison<AddressBookDistributionListView> comparison)
			{
				this.list.Sort(comparison);
			}
	
			/// <summary>
			/// Sorts the specified comparer.
			/// </summary>
			/// <param name="comparer">The comparer.</param>
			public void Sort(IComparer<AddressBookDistributionListView> comparer)
			{
				this.list.Sort(comparer);
			}
	
			/// <summary>
			/// Sorts the specified index.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <param name="comparer">The comparer.</param>
			public void Sort(int index, int count, IComparer<AddressBookDistributionListView> comparer)
			{
				this.list.Sort(index, count, comparer);
			}
	
			/// <summary>
			/// Converts to array.
			/// </summary>
			/// <returns>The underlying array.</returns>
			public AddressBookDistributionListView[] ToArray()
			{
				return this.list.ToArray();
			}
	
			/// <summary>
			/// Trims the excess.
			/// </summary>
			public void TrimExcess()
			{
				this.list.TrimExcess();
			}
	
			/// <summary>
			/// Trues for all.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns><c>true</c> if all match, <c>false</c> otherwise.</returns>
			public bool TrueForAll(Predicate<AddressBookDistributionListView> match)
			{
				return this.list.TrueForAll(match);
			}
	
			#endregion
			
			#region Operators
			public static implicit operator List<AddressBookDistributionListView>(EnhancedList eList)
			{
				return eList.list;
			}
			#endregion
		
			#region TotalCount
			/// <summary>
			/// Gets or sets the total number of rows that match the criteria of this container, regardless of the Skip and Take values.
			/// </summary>
			/// <value>The total row count.</value>
			public long TotalRowCount { get; set; }
			#endregion
		}
		#endregion
		
		#region ColumnInformation
		#region SQLColumns Enumeration
		/// <summary>
		/// This enumerates all columns in SQL for DistributionListView. 
		/// </summary>
		public enum SQLColumns
		{
			/// <summary>
			/// This represents the column _Id in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			_Id,
			/// <summary>
			/// This represents the column _RowVersion in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			_RowVersion,
			/// <summary>
			/// This represents the column Job_Index in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			Job_Index,
			/// <summary>
			/// This represents the column DL_Contact_ID in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			DL_Contact_ID,
			/// <summary>
			/// This represents the column DL_Name in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			DL_Name,
			/// <summary>
			/// This represents the column Contact_ID in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			Contact_ID,
			/// <summary>
			/// This represents the column Contact_Name in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			Contact_Name,
			/// <summary>
			/// This represents the column Type in the SQL table [dbo].[AddressBookDistributionListView]. 
			/// </summary>
			Type 
		}	
		#endregion
	
		#region IndexedSQLColumns Enumeration
		/// <summary>
		/// This enumerates all columns indexed in SQL for DistributionListView. 
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id,
			Job_Index,
			DL_Contact_ID,
			DL_Name,
			Contact_ID,
			Contact_Name,
			Type 
		}
		#endregion
	
		public class ColumnInformation
		{
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			
			/// <summary>
			/// Gets an instance of a 'Sage.SQL.Column' from the specified SQL column.
			/// </summary>
			/// <param name="column">The DistributionListView SQL column.</param>
			/// <returns>Sage.SQL.Column</returns>
			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{

					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Job_Index:
						return Job_Index;
					case SQLColumns.DL_Contact_ID:
						return DL_Contact_ID;
					case SQLColumns.DL_Name:
						return DL_Name;
					case SQLColumns.Contact_ID:
						return Contact_ID;
					case SQLColumns.Contact_Name:
						return Contact_Name;
					case SQLColumns.Type:
						return Type;
					default:
						throw new System.InvalidOperationException("Unknown SQL column Name");
				 }
			}
			
			/// <summary>
			/// Gets an instance of a 'Sage.SQL.Column' from the specified indexed SQL column.
			/// </summary>
			/// <param name="column">The DistributionListView indexed SQL column.</param>
			/// <returns>Sage.SQL.Column</returns>
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{

					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Job_Index:
						return Job_Index;
					case IndexedSQLColumns.DL_Contact_ID:
						return DL_Contact_ID;
					case IndexedSQLColumns.DL_Name:
						return DL_Name;
					case IndexedSQLColumns.Contact_ID:
						return Contact_ID;
					case IndexedSQLColumns.Contact_Name:
						return Contact_Name;
					case IndexedSQLColumns.Type:
						return Type;
					default:
						throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
	
			#region Instances
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id",Sage.SQL.Datatype.UniqueIdentifier,false,null,null,null,null,null,null);	
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion",Sage.SQL.Datatype.VarBinary,false,null,null,null,null,null,null);	
			public static readonly Sage.SQL.Column Job_Index = new Sage.SQL.Column("Job_Index",Sage.SQL.Datatype.Int,true,null,null,null,null,null,null);	
			public static readonly Sage.SQL.Column DL_Contact_ID = new Sage.SQL.Column("DL_Contact_ID",Sage.SQL.Datatype.NVarchar,true,0,41,null,null,null,null);	
			public static readonly Sage.SQL.Column DL_Name = new Sage.SQL.Column("DL_Name",Sage.SQL.Datatype.NVarchar,true,0,69,null,null,null,null);	
			public static readonly Sage.SQL.Column Contact_ID = new Sage.SQL.Column("Contact_ID",Sage.SQL.Datatype.NVarchar,true,0,41,null,null,null,null);	
			public static readonly Sage.SQL.Column Contact_Name = new Sage.SQL.Column("Contact_Name",Sage.SQL.Datatype.NVarchar,true,0,69,null,null,null,null);	
			public static readonly Sage.SQL.Column Type = new Sage.SQL.Column("Type",Sage.SQL.Datatype.NVarchar,true,0,25,null,null,null,null);	
			#endregion
		}
		#endregion
	
		#region WhereTerm
		/// <summary>
		/// Inherits from Sage.SQL.WhereTerm and provides additional information about any columns indexed in SQL for DistributionListView. 
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(AddressBookDistributionListView.IndexedSQLColumns), column).ToString(), op, CastColumn((AddressBookDistributionListView.IndexedSQLColumns)Enum.Parse(typeof(AddressBookDistributionListView.IndexedSQLColumns), column), values))
			{
			}
			
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(AddressBookDistributionListView.IndexedSQLColumns), column).ToString(), op, CastColumn((AddressBookDistributionListView.IndexedSQLColumns)Enum.Parse(typeof(AddressBookDistributionListView.IndexedSQLColumns), column), values))
			{
			}
			
			public WhereTerm(AddressBookDistributionListView.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, CastColumn(column, values))
			{
			}
			
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
		}
		#endregion
		
		#region WhereTerms
		/// <summary>
		/// Inherits from Sage.SQL.WhereTerms and provides additional information about any columns indexed in SQL for DistributionListView. 
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
	
			public WhereTerms()
			{
			}
	
			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (DyadicOperator)dyadicOperator;
			}
	
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}
			
			public void Add(string columnName, string op, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}
			
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}
			
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				this.Add(term);
			}
			
			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(terms);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (string column in columns)
				{
					terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(terms);
			}
	
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(terms);
			}
	
			public override string ToString()
			{
				if (0 == this.Count && 0 == this.innerTerms.Count) return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}
	
			public string CreateClause()
			{
				List<string> sqls = new List<string>();
				foreach (WhereTerm item in this)
				{
					sqls.Add(((object)item).ToString());
				}
				foreach (var item in innerTerms)
				{
					sqls.Add(item.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), sqls));
			}
	
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (WhereTerm item in this)
				{
					item.BindParameters(command);
				}
				foreach (var item in innerTerms)
				{
					item.BindParameters(command);
				}
			}
	
			public bool NeedsDateNow()
			{
				foreach (WhereTerm item in this)
				{
					if (item.NeedsDateNowDeclaration()) return true;
				}
				foreach (var item in innerTerms)
				{
					if (item.NeedsDateNow()) return true;
				}
				return false;
			}
		}
		#endregion
		
		#region OrderByTerm
		/// <summary>
		/// Inherits from Sage.SQL.OrderByTerm and provides additional information about any columns indexed in SQL for DistributionListView. 
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(AddressBookDistributionListView.SQLColumns), columnName).ToString(), direction)
			{
			}
	
			public OrderByTerm(AddressBookDistributionListView.SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}
	
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
				: base(Enum.Parse(typeof(AddressBookDistributionListView.SQLColumns), columnName).ToString(), direction)
			{
			}
	
			public OrderByTerm(AddressBookDistributionListView.SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}
		#endregion
		
		#region OrderByTerms
		/// <summary>
		/// Inherits from Sage.SQL.OrderByTerms and provides skip and take for specifying paging. It also provides additional information about any columns indexed in SQL for DistributionListView. 
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0;
			}
	
			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
			}
	
			public int Skip { get; set; }
			public int Take { get; protected set; }
	
			/// <summary>
			/// Gets or sets the total number of rows as is if there was no Skip/Take paging.
			/// </summary>
			/// <value>The total row count.</value>
			public long TotalRowCount { get; set; }
	
			public void Add(string columnName)
			{
				this.Add(new AddressBookDistributionListView.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}
	
			public void Add(string columnName, string direction)
			{
				this.Add(new AddressBookDistributionListView.OrderByTerm(columnName, direction));
			}
	
			public void Add(AddressBookDistributionListView.SQLColumns column, string direction = "ASC")
			{
				this.Add(new AddressBookDistributionListView.OrderByTerm(column, direction));
			}
	
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new AddressBookDistributionListView.OrderByTerm(columnName, direction));
			}
	
			public void Add(AddressBookDistributionListView.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new AddressBookDistributionListView.OrderByTerm(column, direction));
			}
	
			public override string ToString()
			{
				if (0 == this.Count) return string.Empty;
				string result = string.Format("ORDER BY {0}", string.Join(", ", this));
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				return result;
			}
		}
		#endregion
		
		#region SubTable
		
		/// <summary>
		/// Inherits from Sage.SQL.Table and is used when working with the many-to-many relationships.
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name)
				: base(name)
			{
			}
					
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#endregion
	}
	#endregion
}
