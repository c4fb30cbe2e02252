/*
 * Parses an xSQL CREATE PROCEDURE text with xSQLController, generates and compiles code for it,
 * then invokes the generated static method by reflection. The method reads from a TableBridge
 * serving one in-memory PEOPLE table. The bridge applies each filter as a DataView expression
 * after putting the parameter values in as quoted strings, so the results can be checked row by
 * row. The tests cover a parameterized SELECT with ORDER BY, COUNT(*), and a long procedure text.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using Sage.Data.CRE;
using Xunit;

namespace Backend.Tests.SageDataCRE
{
	// An xSQL stored procedure is parsed, turned into code, compiled with CodeDom and run over a bridge.
	public class xSQLJobTests
	{
		// A bridge over one in-memory table; filters are DataTable expressions with the parameters put in.
		sealed class TableBridge : IDataBridge
		{
			public readonly DataTable People = new DataTable("PEOPLE");
			/// <summary>
			/// Holds the filter text as received, before parameter values are put in.
			/// </summary>
			public string LastFilter;

			public TableBridge()
			{
				People.Columns.Add("NAME", typeof(string));
				People.Columns.Add("CITY", typeof(string));
				People.Columns.Add("AMOUNT", typeof(int));
				// Two Boston rows and one Austin row: a Boston query gives Brown then Smith in
				// name order, and COUNT(*) gives 3.
				People.Rows.Add("Smith", "Boston", 10);
				People.Rows.Add("Jones", "Austin", 20);
				People.Rows.Add("Brown", "Boston", 5);
			}

			public string DataFolder { get { return "memory"; } }
			/// <summary>
			/// PEOPLE is the only valid table name.
			/// </summary>
			public bool ValidTableName(string tablename) { return tablename == "PEOPLE"; }

			public ITSFieldInfo GetFieldObject(string tableName, string fieldName)
			{
				DataColumn c = People.Columns[fieldName];
				// An unknown column gives null; FieldNumber is the column's ordinal.
				return c == null ? null : new FieldInfo { Name = c.ColumnName, DataType = c.DataType, Description = c.ColumnName, FieldNumber = c.Ordinal };
			}

			sealed class FieldInfo : ITSFieldInfo
			{
				public Type DataType { get; set; }
				public string Name { get; set; }
				public string Description { get; set; }
				public int FieldNumber { get; set; }
				public string Xml { get; set; }
			}

			public DataTable ExecuteScan(string tablename, string filters, Hashtable parameterHash, Hashtable tableAliases, StringCollection selectFields, Hashtable fieldAliases, LockAction lockAction, string sortClause)
			{
				Assert.Equal("PEOPLE", tablename);
				LastFilter = filters;
				// Each parameter name is replaced by its value in single quotes, so "CITY = @city"
				// becomes "CITY = 'Boston'".
				foreach (DictionaryEntry p in parameterHash)
					filters = filters.Replace((string)p.Key, "'" + p.Value + "'");
				// An empty sort clause leaves the rows in table order.
				DataView view = new DataView(People, filters, sortClause, DataViewRowState.CurrentRows);
				// A null or empty field list returns every column. Otherwise ToTable(false,
				// columns) keeps only the named columns, in that order.
				string[] columns = new string[selectFields == null ? 0 : selectFields.Count];
				if (selectFields != null)
					selectFields.CopyTo(columns, 0);
				return columns.Length == 0 ? view.ToTable() : view.ToTable(false, columns);
			}

			public DataTable ExecuteScan(string tablename, string filters, Hashtable parameterHash, Hashtable tableAliases, StringCollection selectFields, Hashtable fieldAliases, LockAction lockAction)
			{
				// The overload without a sort passes an empty sort clause.
				return ExecuteScan(tablename, filters, parameterHash, tableAliases, selectFields, fieldAliases, lockAction, "");
			}

			/// <summary>
			/// Members these tests do not reach throw NotSupportedException. The connection calls
			/// do nothing, and the system connection is the bridge itself.
			/// </summary>
			public string GetTableName(string path, string recordType) { throw new NotSupportedException(); }
			public void TestConnection(string datafolder, string connectiontype, string username, string password, OpenOptions options) { }
			public void OpenConnection(string datafolder, string connectiontype, string username, string password, OpenOptions options) { }
			public IDataBridge GetSystemConnection() { return this; }
			public void CloseConnection() { }
			public void CreateFile(string fileName, string dictionaryName, int fileCode) { throw new NotSupportedException(); }
			public ArrayList GetFields(string tablename) { throw new NotSupportedException(); }
			public void GetFieldDefSchema(DataTable table) { throw new NotSupportedException(); }
			public void ExecuteNonQuery(string tablename, string filters, Hashtable parameterHash, Hashtable values, QueryType querytype, out int recordsAffected) { throw new NotSupportedException(); }
			public void ExecuteNonQuery(string tablename, string filters, Hashtable parameterHash, Hashtable values, QueryType querytype, DataTable selectBackColumns, out int recordsAffected) { throw new NotSupportedException(); }
			public ITSTransaction GetTransaction() { return null; }
			public string[] GetTableNames() { return new[] { "PEOPLE" }; }
		}

		/// <summary>
		/// Runs the steps in the order Initialize, Parse, GenerateCode, Compile. Valid is checked
		/// after parsing and again after generation, with Errors as the assert message. Only the
		/// first parsed procedure is returned through sp.
		/// </summary>
		static object Compile(TableBridge bridge, string query, out StoredProcedure sp)
		{
			var controller = new xSQLController();
			controller.Initialize(bridge);
			ArrayList procedures = controller.Parse(query);
			sp = (StoredProcedure)procedures[0];
			Assert.True(sp.Valid, sp.Errors);
			controller.GenerateCode(procedures);
			Assert.True(sp.Valid, sp.Errors);
			controller.Compile(procedures, "Backend.Generated", "People", "", "1.0.0.0", "1.0.0.0");
			// The generated methods are static: callers use spClass only to get its type and
			// invoke with a null target.
			return sp.spClass;
		}

		[Fact]
		public void SelectProcedureCompilesAndRunsOverTheBridge()
		{
			var bridge = new TableBridge();
			StoredProcedure sp;
			object procedures = Compile(bridge, "CREATE PROCEDURE PeopleIn (@city varchar) AS SELECT NAME, AMOUNT FROM PEOPLE WHERE CITY = @city ORDER BY NAME", out sp);

			MethodInfo method = procedures.GetType().GetMethod("PeopleIn");
			// The arguments are the procedure parameter, the bridge and a count slot. Reflection
			// writes the count back into args[2].
			object[] args = { "Boston", bridge, 0 };
			var result = (DataSet)method.Invoke(null, args);

			DataTable rows = result.Tables[0];
			// Two Boston rows come back, so the count slot holds 2.
			Assert.Equal(2, (int)args[2]);
			Assert.Equal(new[] { "NAME", "AMOUNT" }, new[] { rows.Columns[0].ColumnName, rows.Columns[1].ColumnName });
			Assert.Equal("Brown", rows.Rows[0]["NAME"]);
			Assert.Equal("Smith", rows.Rows[1]["NAME"]);
		}

		[Fact]
		public void CountProcedureReturnsOneRowWithTheCount()
		{
			var bridge = new TableBridge();
			StoredProcedure sp;
			object procedures = Compile(bridge, "CREATE PROCEDURE CountPeople () AS SELECT COUNT(*) FROM PEOPLE", out sp);

			// The procedure has no parameters, so only the bridge and the count slot are passed.
			object[] args = { bridge, 0 };
			var result = (DataSet)procedures.GetType().GetMethod("CountPeople").Invoke(null, args);

			// COUNT(*) comes back as the first column of the first row.
			Assert.Equal(3, result.Tables[0].Rows[0][0]);
		}

		[Fact]
		public void LongProcedureWithABackslashAtTheTextCutCompiles()
		{
			// The query text is kept in attributes of 2000 characters; the backslash is the 2000th character.
			string head = "CREATE PROCEDURE FarCity () AS SELECT NAME FROM PEOPLE WHERE CITY = '";
			StoredProcedure sp;
			// The head is padded with x to 1999 characters, so the backslash is character 2000 and
			// the closing quote is character 2001.
			object procedures = Compile(new TableBridge(), head + new string('x', 1999 - head.Length) + "\\'", out sp);

			// Finding the FarCity method shows the compile succeeded.
			Assert.NotNull(procedures.GetType().GetMethod("FarCity"));
		}
	}
}
