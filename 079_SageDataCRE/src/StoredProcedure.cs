using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;

namespace Sage.Data.CRE
{
	/// <summary>
	/// One parsed xSQL stored procedure: its text, name, parameters, query kind and clauses, and,
	/// once compiled, its generated method, assembly and class instance.
	/// </summary>
	public sealed class StoredProcedure
	{
		public enum QueryType { NONE, SELECT, UPDATE, DELETE, INSERT, CREATE }

		public enum LockAction { None, Lock, Unlock }

		public enum AggregateFunction { NONE, None = NONE, COUNT, SUM, AVG, MIN, MAX }

		private const string ParamPrefix = "__param";
		private const string OriginalPrefix = "Original_";

		public string CommentBlock = string.Empty;
		public string RawText = string.Empty;
		public string OriginalText = string.Empty;
		public string Name = string.Empty;
		public StringCollection ErrorList = new StringCollection();
		public ArrayList Parameters = new ArrayList();
		public QueryType TypeOfQuery = QueryType.NONE;
		public string SelectStatement = string.Empty;
		public bool Distinct;
		public LockAction Lock = LockAction.None;
		public AggregateFunction Aggregate = AggregateFunction.NONE;
		public StringCollection SelectFields = new StringCollection();
		public ArrayList TableNames = new ArrayList();
		public Hashtable TableAliasHash = new Hashtable();
		public Hashtable FieldAliasHash = new Hashtable();
		public ArrayList FieldNames = new ArrayList();
		public ArrayList FieldValues = new ArrayList();
		public string WhereClause = string.Empty;
		public string OrderByClause = string.Empty;
		public List<DataColumn> SelectBackColumns = new List<DataColumn>();
		public List<DataColumn> SelectBackPrimaryKeyColumns = new List<DataColumn>();
		public string FileName = string.Empty;
		public string DictionaryName = string.Empty;
		public string FileCode = string.Empty;
		public string CallingConvention = string.Empty;
		public CodeMemberMethod Code;
		public Assembly spAssembly;
		public object spClass;

		/// <summary>A procedure is valid while the parser and code generator have recorded no error.</summary>
		public bool Valid
		{
			get { return ErrorList.Count == 0; }
		}

		/// <summary>The recorded errors, one a line.</summary>
		public string Errors
		{
			get
			{
				string[] errors = new string[ErrorList.Count];
				ErrorList.CopyTo(errors, 0);
				return string.Join(Environment.NewLine, errors);
			}
		}

		/// <summary>"__paramName" as it is written in xSQL: "@Name".</summary>
		public static string TranslateParamsForDisplay(string name)
		{
			return name.StartsWith(ParamPrefix) ? "@" + name.Substring(ParamPrefix.Length) : name;
		}

		/// <summary>"@Name" as it is used in generated code: "__paramName".</summary>
		public static string TranslateParamsForUse(string name)
		{
			return name.StartsWith("@") ? ParamPrefix + name.Substring(1) : name;
		}

		public static bool IsParam(string value)
		{
			return value.StartsWith(ParamPrefix);
		}

		public static bool IsOriginalParam(string name)
		{
			return name.StartsWith(OriginalPrefix, StringComparison.OrdinalIgnoreCase);
		}

		public static string GetSourceColumnFromParam(string name)
		{
			return IsParam(name) ? name.Substring(ParamPrefix.Length) : name;
		}

		public static string GetSourceColumnFromOriginalParam(string name)
		{
			return IsOriginalParam(name) ? name.Substring(OriginalPrefix.Length) : name;
		}

		/// <summary>The parameter part of a table parameter "__paramName&lt;Template&gt;".</summary>
		public string GetParameterFromTableParameter(string table)
		{
			int open = table.IndexOf('<');
			return open < 0 ? table : table.Substring(0, open).Trim();
		}

		/// <summary>
		/// The record type of a table parameter's template: the part after file and extension in
		/// "__paramName&lt;FILE_EXT_RECORD&gt;"; empty when the template names none.
		/// </summary>
		public string GetRecordTypeFromTableParameter(string table)
		{
			if (table.IndexOf('<') < 0)
				return string.Empty;
			string[] parts = GetTemplateFromTableParameter(table).Split(new[] { '_' }, 3);
			return parts.Length == 3 ? parts[2] : string.Empty;
		}

		/// <summary>The template table of "__paramName&lt;Template&gt;"; the table itself otherwise.</summary>
		public string GetTemplateFromTableParameter(string table)
		{
			int open = table.IndexOf('<');
			int close = table.LastIndexOf('>');
			return (open < 0 || close < open) ? table : table.Substring(open + 1, close - open - 1).Trim();
		}
	}
}
