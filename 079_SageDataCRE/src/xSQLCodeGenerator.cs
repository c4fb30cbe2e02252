/*
 * Turns a parsed SQL statement held in a StoredProcedure into a public static CodeDom method whose
 * body is text from an embedded template with numbered placeholders filled in. GenerateNamespace
 * and GenerateClass build the containers, and GenerateCode builds the method and stores it in the
 * procedure's Code property rather than adding it to a class. The five-argument GenerateCode first
 * builds a calling-convention string and then runs the two-argument overload, which adds the
 * attributes, parameters and body. The procedure and connection are kept in two fields that every
 * helper reads. Most problems are reported by adding text to the procedure's ErrorList.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Globalization;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.CodeDom;

#endregion

namespace Sage.Data.CRE
{
    /// <summary>
    /// Generates C# code based on SQL queries.
    /// </summary>
    internal sealed class xSQLCodeGenerator
    {
        /// <summary>
        /// The procedure being converted. Each GenerateCode call overwrites it, and every private
        /// helper reads it, so the helpers only work after GenerateCode has set it.
        /// </summary>
        private StoredProcedure _sourceProcedure = null;
        /// <summary>
        /// The connection used to check table names and look up field metadata. GenerateCode sets
        /// it on each call, alongside _sourceProcedure.
        /// </summary>
        private IDataBridge _dbConnection = null;

        /// <summary>
        /// Generates the namespace that will contain resulting code generated from stored procedures
        /// </summary>
        public System.CodeDom.CodeNamespace GenerateNamespace(string nameSpace)
        {
            // The imports are written into the generated source so that its code can name DataSet,
            // IDataBridge, StringCollection and similar types without qualifying them.
            CodeNamespace ns = new CodeNamespace(nameSpace);
            ns.Imports.Add(new System.CodeDom.CodeNamespaceImport("System"));
            ns.Imports.Add(new System.CodeDom.CodeNamespaceImport("System.Collections"));
            ns.Imports.Add(new System.CodeDom.CodeNamespaceImport("System.Data"));
            ns.Imports.Add(new System.CodeDom.CodeNamespaceImport("Sage.Data.CRE"));
            ns.Imports.Add(new System.CodeDom.CodeNamespaceImport("Sage.LiveCode.CodeSpace"));
            ns.Imports.Add(new System.CodeDom.CodeNamespaceImport("System.Collections.Specialized"));
            return ns;
        }

        /// <summary>
        /// Generates the class definition that will contain the stored procedures
        /// converted into code.
        /// </summary>
        public CodeTypeDeclaration GenerateClass(CodeNamespace nameSpace, string className)
        {
            // The class is added to the namespace's Types before it is returned, so the caller
            // only has to add members to it.
            CodeTypeDeclaration cre = new CodeTypeDeclaration(className);
            cre.IsClass = true;
            cre.Attributes = MemberAttributes.Public;

            nameSpace.Types.Add(cre);

            return cre;
        }

        /// <summary>
        /// Generates code from a complete stored procedure, with a calling convention that refers to the target file.
        /// </summary>
        public void GenerateCode(IDataBridge dbConnection, StoredProcedure sourceProcedure, string nameSpace, 
            string className, string targetFile)
        {
            // These checks are repeated in the two-argument overload, because that overload can
            // also be called on its own.
            if (dbConnection == null)
            {
                throw new xSQLCodeGeneratorException("Databridge connection missing.");
            }

            if (sourceProcedure == null)
            {
                throw new xSQLCodeGeneratorException("invalid source procedure.");
            }

            // The fields are set here as well as in the overload it calls, so the calling
            // convention below can read _sourceProcedure.Name.
            _dbConnection = dbConnection;
            _sourceProcedure = sourceProcedure;
            List<string> parameters = new List<string>();

            foreach (SQLParameter param in sourceProcedure.Parameters)
            {
                // Each parameter becomes a descriptor "[!type:field:mode:name]". A parameter that
                // IsOriginalParam accepts takes its column from its SplatName and gets mode
                // Original. Any other parameter takes its column from its Name and gets mode
                // Default.
                string fieldName = StoredProcedure.IsOriginalParam(param.SplatName) ? StoredProcedure.GetSourceColumnFromOriginalParam(param.SplatName) : StoredProcedure.GetSourceColumnFromParam(param.Name);
                string paramUnqueriedName = param.SplatName;
                // The type's full name loses its first seven characters, which are the "System."
                // prefix, so System.Int32 becomes Int32.
                string typeName = param.DataType.ToString().Substring("System.".Length);
                string mode = StoredProcedure.IsOriginalParam(param.SplatName) ? "Original" : "Default";
                // For example, an Int32 parameter for column Amount in Default mode with SplatName
                // @amt gives "[!Int32:Amount:Default:@amt]".
                string paramDesc = string.Format(CultureInfo.CurrentCulture, "[!{0}:{1}:{2}:{3}]", typeName, fieldName, mode, paramUnqueriedName);
                parameters.Add(paramDesc);
            }

            string call = string.Format(CultureInfo.CurrentCulture, "call tspath://shared/{0};{1}.{2};{3} {4}", Path.GetFileName(targetFile), nameSpace, className,
                _sourceProcedure.Name, string.Join(", ", parameters.ToArray()));
            // The convention is stored on the procedure so that AddCallingConventionAttribute can
            // emit it in the overload called next.
            _sourceProcedure.CallingConvention = call;

            this.GenerateCode(dbConnection, sourceProcedure);
        }

        /// <summary>
        /// Builds the full method for the procedure and stores it in _sourceProcedure.Code. A
        /// convention set earlier on the procedure is emitted as an attribute. Without one, no
        /// StoredProcedureCall attribute is added.
        /// </summary>
        public void GenerateCode(IDataBridge dbConnection, StoredProcedure sourceProcedure)
        {
            if (dbConnection == null)
            {
                throw new xSQLCodeGeneratorException("Databridge connection missing.");
            }

            if (sourceProcedure == null)
            {
                throw new xSQLCodeGeneratorException("invalid source procedure.");
            }

            _dbConnection = dbConnection;
            _sourceProcedure = sourceProcedure;
            
            // Every generated method is public and static, so it is called on the generated class
            // itself and gets its connection only through the dbconnection parameter added below.
            CodeMemberMethod method = new CodeMemberMethod();
            method.Attributes = MemberAttributes.Static | MemberAttributes.Public;

            // Insert attribute saving the column information
            AddStoredProcedureColumnsAttribute(method);

            // Insert attribute saving the table names
            AddTableNameAttribute(method);

            // Insert attribute saving the call template
            AddCallingConventionAttribute(method);

            // Get Alias information about the stored proc call
            AddAliasMappingAttributes(method);

            // Insert attribute saving the original query used to create the procedure
            AddOriginalQueryAttribute(method);

            // Set method name
            method.Name = _sourceProcedure.Name;

            // Set Method return type
            if (_sourceProcedure.TypeOfQuery == StoredProcedure.QueryType.SELECT)
            {
                // The return type follows the query kind. SELECT returns a DataSet, INSERT and
                // UPDATE return a DataTable, and DELETE, CREATE and any other kind return void.
                method.ReturnType = new CodeTypeReference(typeof(DataSet));
            }
            else if (_sourceProcedure.TypeOfQuery == StoredProcedure.QueryType.INSERT
                || _sourceProcedure.TypeOfQuery == StoredProcedure.QueryType.UPDATE)
            {
                method.ReturnType = new CodeTypeReference(typeof(DataTable));
            }
            else
            {
                method.ReturnType = new CodeTypeReference(typeof(void));
            }

            // Set Method parameters
            foreach (SQLParameter param in _sourceProcedure.Parameters)
            {
                // Convert internal DateTime references to object
                Type dataType = param.DataType;
                // DateTime parameters are declared as object so that the caller can pass null or
                // DBNull. The generated insert and update lines test a parameter for both before
                // calling System.Convert.ToDateTime on it.
                if (dataType == typeof(DateTime))
                {
                    dataType = typeof(object);
                }

                CodeParameterDeclarationExpression codeParam =
                    new CodeParameterDeclarationExpression(dataType, param.Name);
                method.Parameters.Add(codeParam);
            }

            // The connection and record-count parameters always follow the SQL parameters.
            // ResolveTableNames writes code that refers to "dbconnection" by this exact name.
            CodeParameterDeclarationExpression codeDBConnection =
                    new CodeParameterDeclarationExpression(typeof(IDataBridge), "dbconnection");
            method.Parameters.Add(codeDBConnection);

            CodeParameterDeclarationExpression recordsAffected =
                    new CodeParameterDeclarationExpression(typeof(Int32), "recordsaffected");
            recordsAffected.Direction = FieldDirection.Out;
            method.Parameters.Add(recordsAffected);

            // The attribute steps above run outside this try, so an exception raised there, such
            // as the one from TranslateAliasTableForActualTable, reaches the caller instead of
            // ErrorList.
            try
            {
                // Check validity of table names
                bool validTable = true;
                foreach (string tableName in _sourceProcedure.TableNames)
                {
                    // Each name is first mapped through the alias table to its full table
                    // parameter, and then to its template, before the connection is asked about
                    // it.
                    string paramTable = GetFullTableParameter(tableName);
                    validTable = this.ValidTableName(_sourceProcedure.GetTemplateFromTableParameter(paramTable));
                    if (!validTable)
                    {
                        // Checking stops at the first bad table, and only that one is logged. When
                        // a table is bad, no body is generated, but the method is still stored in
                        // Code with its signature and attributes.
                        _sourceProcedure.ErrorList.Add(string.Format("Bad Table: {0}", tableName));
                        break;
                    }
                }

                if (validTable)
                // Select the correct type of query to return a new method

                {
                    // A query kind not named here gets no body, although the method is still
                    // stored.
                    switch (_sourceProcedure.TypeOfQuery)
                    {
                        case (global::Sage.Data.CRE.StoredProcedure.QueryType.SELECT):
                            this.AddSelectCode(method);
                            break;
                        case (global::Sage.Data.CRE.StoredProcedure.QueryType.INSERT):
                            this.AddInsertCode(method);
                            break;
                        case (global::Sage.Data.CRE.StoredProcedure.QueryType.DELETE):
                            this.AddDeleteCode(method);
                            break;
                        case (global::Sage.Data.CRE.StoredProcedure.QueryType.UPDATE):
                            this.AddUpdateCode(method);
                            break;
                        case (global::Sage.Data.CRE.StoredProcedure.QueryType.CREATE):
                            this.AddCreateCode(method);
                            break;
                    }
                }

                // This assignment comes after body generation, so when a helper throws (for
                // example GetVerifiedFieldInfo on an unknown field) Code is not updated.
                _sourceProcedure.Code = method;
            }
            catch (Exception e)
            {
                // The exception message is only recorded while the procedure still reports itself
                // Valid.
                if (_sourceProcedure.Valid)
                {
                    _sourceProcedure.ErrorList.Add(string.Format("Exception thrown: {0}", e.Message));
                }
            }
        }

        /// <summary>
        /// Fills the SELECT template. Its twelve replacement strings map, in order, to placeholders
        /// {0} through {11}, so the array's order must match the resource text.
        /// </summary>
        private void AddSelectCode(CodeMemberMethod method)
        {
            string selectFields = "";
            StringCollection fields = _sourceProcedure.SelectFields;
            // With no fields listed, or when the first field is "*", no selectFields.Add lines are
            // written. Otherwise each field must exist in one of the tables, or
            // GetVerifiedFieldInfo throws.
            if (fields.Count != 0 && fields[0] != "*")
            {
                foreach (string selectedField in fields)
                {
                    this.GetVerifiedFieldInfo(selectedField);
                    string paramField = this.GetParameterizedField(_sourceProcedure.TableNames, selectedField);
                    // For example, field "Orders.Total" becomes a line like
                    // selectFields.Add("P.Total"); where P is the parameter form of Orders. A
                    // field that matches no table prefix is written as it stands.
                    selectFields += string.Format("selectFields.Add(\"{0}\");\r\n", paramField);
                }
            }

            bool strictCount = false;

            // Returns "" when there is no aggregate or when the aggregate is rejected. Rejections
            // are logged in ErrorList rather than thrown.
            string aggregateFunction = this.GetAggregateFunction(_sourceProcedure.TableNames, fields, out strictCount);

            // Any lock value other than Lock or Unlock is written as LockAction.None.
            string lockMethod = "LockAction.None";
            switch (_sourceProcedure.Lock)
            {
                case (global::Sage.Data.CRE.StoredProcedure.LockAction.Lock):
                    lockMethod = "LockAction.Lock";
                    break;
                case (global::Sage.Data.CRE.StoredProcedure.LockAction.Unlock):
                    lockMethod = "LockAction.Unlock";
                    break;

            }

            // The table list is written as the parameter forms of the table names joined by
            // commas, with no quotes, so it becomes code in the template rather than a string.
            ArrayList tableNames = new ArrayList();
            foreach (string table in _sourceProcedure.TableNames)
            {
                tableNames.Add(_sourceProcedure.GetParameterFromTableParameter(table));
            }
            // ToArray(typeof(string)) gives a typed array that can be cast to string[] for
            // string.Join.
            string tableNamesString = string.Join(",", (string[])tableNames.ToArray(typeof(string)));

            AddMethodText(method, "Sage.Data.CRE.Relational.SelectProcedure.txt", 
                new string[] { 
                     tableNamesString
                    ,BreakupWhereClause(xSQLParser.TranslateWhereClause(_sourceProcedure))
                    ,selectFields
                    ,aggregateFunction
                    ,this.GetParameterHash()
                    ,String.Concat("\"", _sourceProcedure.OrderByClause, "\"")
                    ,(_sourceProcedure.Distinct)?"true":"false"
                    ,(strictCount)?"true":"false"
                    ,lockMethod
                    ,this.GetTableAliasHash()
                    ,this.GetFieldAliasHash()
                    ,this.ResolveTableNames()
                });
        }

        private void AddCreateCode(CodeMemberMethod method)
        {
            // The CREATE template needs no query parts, only the procedure's file name, dictionary
            // name and file code, in placeholders {0} to {2}.
            this.AddMethodText(method, "Sage.Data.CRE.Relational.CreateProcedure.txt"
                , new string[] { _sourceProcedure.FileName
                ,_sourceProcedure.DictionaryName
                ,_sourceProcedure.FileCode});
        }

        private void AddInsertCode(CodeMemberMethod method)
        {
            string mappedFieldValues = "";

            // FieldNames and FieldValues are read as parallel lists: entry i of each describes the
            // same column.
            for (int i = 0; i < _sourceProcedure.FieldNames.Count; i++)
            {
                // The field info is used for the cast type below. An unknown field stops
                // generation with an exception before any text is written.
                ITSFieldInfo field = this.GetVerifiedFieldInfo(_sourceProcedure.FieldNames[i].ToString());

                // Get value
                string fieldValue = _sourceProcedure.FieldValues[i].ToString();
                // Replace the quotation marks of string literals with double quotes.
                if (fieldValue.Length > 0)
                {
                    // Initial character is quote
                    if (fieldValue[0] == '\'')
                    {
                        // A SQL string literal is rewritten as a C# one. For example 'O''Brien'
                        // has its leading and trailing apostrophes replaced by double quotes, and
                        // the doubled apostrophe is then collapsed, giving "O'Brien".
                        fieldValue = fieldValue.Remove(0, 1);
                        fieldValue = fieldValue.Insert(0, "\"");
                    }

                    // last character is quote
                    if (fieldValue[fieldValue.Length - 1] == '\'')
                    {
                        fieldValue = fieldValue.Remove(fieldValue.Length - 1, 1);
                        fieldValue = fieldValue.Insert(fieldValue.Length, "\"");
                    }

                    // Replace double apostrophes with singles
                    fieldValue = fieldValue.Replace("''", "'");
                }

                // Coerce all date time to Convert.ToDateTime
                string dataType = field.DataType.ToString();
                // DateTime columns are compared by type name. A parameter value is null-checked
                // before conversion, and a literal value is converted directly.
                if (dataType == typeof(DateTime).ToString())
                {
                    if (StoredProcedure.IsParam(fieldValue))
                    {
                        // For a parameter @d on column Due, this writes insertValues.Add("Due",@d
                        // == null || @d is DBNull?@d:System.Convert.ToDateTime(@d)); so that null
                        // and DBNull pass through unchanged.
                        mappedFieldValues += string.Format("insertValues.Add(\"{0}\"," +
                            "{1} == null || {1} is DBNull?{1}:System.Convert.ToDateTime({1}));\r\n", _sourceProcedure.FieldNames[i]
                            , fieldValue);
                    }
                    else
                    {
                        mappedFieldValues += string.Format("insertValues.Add(\"{0}\",System.Convert.ToDateTime({1}));\r\n",
                            _sourceProcedure.FieldNames[i], fieldValue);
                    }
                }
                else
                {
                    // Other values are cast to the column's full type name, for example
                    // insertValues.Add("Qty",(System.Int32)5);.
                    mappedFieldValues += string.Format("insertValues.Add(\"{0}\",({2}){1});\r\n",
                        _sourceProcedure.FieldNames[i], fieldValue, field.DataType.ToString());
                }
            }

            // The same comma-joined list of table parameters as in the SELECT case fills
            // placeholder {0} of the insert template.
            ArrayList tableNames = new ArrayList();
            foreach (string table in _sourceProcedure.TableNames)
            {
                tableNames.Add(_sourceProcedure.GetParameterFromTableParameter(table));
            }
            string tableNamesString = string.Join(",", (string[])tableNames.ToArray(typeof(string)));

            // The six replacements fill placeholders {0} to {5} of the insert template, in this
            // order.
            this.AddMethodText(method, "Sage.Data.CRE.Relational.InsertProcedure.txt", 
                new string[] { 
                    tableNamesString
                    ,mappedFieldValues
                    ,BreakupWhereClause(xSQLParser.TranslateWhereClause(_sourceProcedure))
                    ,this.GetParameterHash()
                    ,this.ResolveTableNames()
                    ,this.GetSelectBackColumns()
                });
        }

        /// <summary>
        /// Works like AddInsertCode but writes updateValues lines. It also lets a value name
        /// another field, which is emitted as that field's metadata instead of a literal.
        /// </summary>
        private void AddUpdateCode(CodeMemberMethod method)
        {
            string mappedFieldValues = "";

            for (int i = 0; i < _sourceProcedure.FieldNames.Count; i++)
            {
                ITSFieldInfo field = this.GetVerifiedFieldInfo(_sourceProcedure.FieldNames[i].ToString());
                string fieldValue = _sourceProcedure.FieldValues[i].ToString();

                bool XMLMetafield = false;
                if (fieldValue.Length > 0)
                {
                    // Initial character is quote
                    if (fieldValue[0] == '\'')
                    {
                        fieldValue = fieldValue.Remove(0, 1);
                        fieldValue = fieldValue.Insert(0, "\"");
                    }

                    // last character is quote
                    if (fieldValue[fieldValue.Length - 1] == '\'')
                    {
                        fieldValue = fieldValue.Remove(fieldValue.Length - 1, 1);
                        fieldValue = fieldValue.Insert(fieldValue.Length, "\"");
                    }

                    // Replace double apostrophes with singles
                    fieldValue = fieldValue.Replace("''", "'");

                    // The lookup uses the raw value from FieldValues, not the quote-converted
                    // text. A value that resolves to a field of the procedure's tables replaces
                    // the literal with a marker string.
                    ITSFieldInfo functionField = GetFieldObject(_sourceProcedure.TableNames, _sourceProcedure.FieldValues[i].ToString());
                    if (functionField != null)
                    {
                        string xmlMetafieldValue = functionField.Xml;
                        // The marker is "___ITSFieldInfo___" followed by the field's XML, with
                        // double quotes turned into apostrophes so that the XML fits inside one C#
                        // string literal.
                        fieldValue = String.Format("\"___ITSFieldInfo___{0}\"", xmlMetafieldValue.Replace("\"", "\'"));
                        XMLMetafield = true;
                    }
                }

                // Coerce all date time to Convert.ToDateTime
                string dataType = field.DataType.ToString();
                // The DateTime test comes before the metafield test, so a DateTime column keeps
                // the DateTime conversion even when its value named a field.
                if (dataType == typeof(DateTime).ToString())
                {
                    if (StoredProcedure.IsParam(fieldValue))
                    {
                        mappedFieldValues += string.Format("updateValues.Add(\"{0}\"," +
                            "{1} == null || {1} is DBNull?{1}:System.Convert.ToDateTime({1}));\r\n", _sourceProcedure.FieldNames[i]
                            , fieldValue);
                    }
                    else
                    {
                        mappedFieldValues += string.Format("updateValues.Add(\"{0}\",System.Convert.ToDateTime({1}));\r\n",
                            _sourceProcedure.FieldNames[i], fieldValue);
                    }
                }
                else if (XMLMetafield)
                {
                    // Marker values are always cast to System.String, whatever the target column's
                    // type.
                    mappedFieldValues += string.Format("updateValues.Add(\"{0}\",({2}){1});\r\n",
                         _sourceProcedure.FieldNames[i], fieldValue, typeof(string).ToString());
                }
                else
                {
                    mappedFieldValues += string.Format("updateValues.Add(\"{0}\",({2}){1});\r\n",
                         _sourceProcedure.FieldNames[i], fieldValue, field.DataType.ToString());
                }
            }

            ArrayList tableNames = new ArrayList();
            foreach (string table in _sourceProcedure.TableNames)
            {
                tableNames.Add(_sourceProcedure.GetParameterFromTableParameter(table));
            }
            string tableNamesString = string.Join(",", (string[])tableNames.ToArray(typeof(string)));

            // The update template takes the same six replacements, in the same order, as the
            // insert template.
            this.AddMethodText(method, "Sage.Data.CRE.Relational.UpdateProcedure.txt", 
                new String[] { 
                    tableNamesString
                    ,mappedFieldValues
                    ,BreakupWhereClause(xSQLParser.TranslateWhereClause(_sourceProcedure))
                    ,this.GetParameterHash()
                    ,this.ResolveTableNames()
                    ,this.GetSelectBackColumns()
                });
        }

        /// <summary>
        /// DELETE needs only the tables, the where clause, the parameter hash and the table-name
        /// lookups, in placeholders {0} to {3}.
        /// </summary>
        private void AddDeleteCode(CodeMemberMethod method)
        {
            ArrayList tableNames = new ArrayList();
            foreach (string table in _sourceProcedure.TableNames)
            {
                tableNames.Add(_sourceProcedure.GetParameterFromTableParameter(table));
            }
            string tableNamesString = string.Join(",", (string[])tableNames.ToArray(typeof(string)));

            this.AddMethodText(method, "Sage.Data.CRE.Relational.DeleteProcedure.txt", 
                new String[] { 
                    tableNamesString
                    ,BreakupWhereClause(xSQLParser.TranslateWhereClause(_sourceProcedure))
                    ,this.GetParameterHash()
                    ,this.ResolveTableNames()
                });
        }

        /// <summary>
        /// Looks the field up across all the procedure's tables. When no table has it, an error
        /// naming the field is logged and an exception is thrown, which GenerateCode's catch turns
        /// into a failed procedure with no body.
        /// </summary>
        private ITSFieldInfo GetVerifiedFieldInfo(string fieldName)
        {
            ITSFieldInfo returnObject = GetFieldObject(_sourceProcedure.TableNames, fieldName);

            if (returnObject == null)
            {
                // Field does not exist in list
                _sourceProcedure.ErrorList.Add(string.Format("Unable to locate field {0} in any of the chosen database tables.", fieldName));
                throw new xSQLCodeGeneratorException("Field not found.");
            }

            return returnObject;
        }

        /// <summary>
        /// Writes one selectBackColumns.Columns.Add line per column, with all primary-key columns
        /// first and then the other select-back columns. Each line names the type by its full name
        /// for Type.GetType. An empty result is "".
        /// </summary>
        private string GetSelectBackColumns()
        {
            List<string> returnValue = new List<string>();

            foreach (DataColumn column in _sourceProcedure.SelectBackPrimaryKeyColumns)
            {
                returnValue.Add(string.Format(CultureInfo.CurrentCulture,"selectBackColumns.Columns.Add(\"{0}\", Type.GetType(\"{1}\"));", 
                    column.ColumnName, column.DataType.FullName));
            }

            foreach (DataColumn column in _sourceProcedure.SelectBackColumns)
            {
                returnValue.Add(string.Format(CultureInfo.CurrentCulture, "selectBackColumns.Columns.Add(\"{0}\", Type.GetType(\"{1}\"));", 
                    column.ColumnName, column.DataType.FullName));
            }

            return string.Join("\r\n", returnValue.ToArray());
        }
        /// <summary>
        /// Writes, for each table whose template has a record type, a line that replaces the table
        /// parameter with the name returned by dbconnection.GetTableName at run time. Tables with
        /// an empty record type get no line.
        /// </summary>
        private string ResolveTableNames()
        {
            ArrayList resolvedNames = new ArrayList();

            foreach (string paramTable in _sourceProcedure.TableNames)
            {
                // An alias is looked up first, so for example alias "o" is resolved to its full
                // table before the record type and parameter name are read.
                string templateName = _sourceProcedure.TableAliasHash[paramTable] == null ?
                    paramTable : _sourceProcedure.TableAliasHash[paramTable].ToString();

                string recordType = _sourceProcedure.GetRecordTypeFromTableParameter(templateName);
                string paramName = StoredProcedure.TranslateParamsForUse(_sourceProcedure.GetParameterFromTableParameter(templateName));

                if (recordType.Length > 0)
                {
                    resolvedNames.Add(string.Format("{0} = dbconnection.GetTableName({0}, \"{1}\");",
                        paramName, recordType));
                }
            }

            return string.Join("\r\n", (string[])resolvedNames.ToArray(typeof(string)));
        }

        private string GetParameterHash()
        {
            string paramMapping = "";

            foreach (SQLParameter param in _sourceProcedure.Parameters)
            {
                paramMapping += String.Format("parameterHash.Add(\"{0}\", {0});\r\n", param.Name);
            }

            return paramMapping;
        }

        /// <summary>
        /// Maps each alias to the parameter form of the table it stands for, one tableAliasHash.Add
        /// line per alias.
        /// </summary>
        private string GetTableAliasHash()
        {
            string tableMapping = "";

            foreach (string name in _sourceProcedure.TableAliasHash.Keys)
            {
                tableMapping += String.Format("tableAliasHash.Add(\"{0}\", \"{1}\");\r\n", name, 
                    this._sourceProcedure.GetParameterFromTableParameter(_sourceProcedure.TableAliasHash[name].ToString()));
            }
            return tableMapping;
        }

        /// <summary>
        /// The hash's value is written as the first argument and its key as the second, so the
        /// generated fieldAliasHash is keyed the other way round from FieldAliasHash.
        /// </summary>
        private string GetFieldAliasHash()
        {
            string fieldMapping = "";

            foreach (string name in _sourceProcedure.FieldAliasHash.Keys)
            {
                fieldMapping += String.Format("fieldAliasHash.Add(\"{0}\", \"{1}\");\r\n", (string)_sourceProcedure.FieldAliasHash[name], name);
            }
            return fieldMapping;
        }

        private void AddCallingConventionAttribute(CodeMemberMethod method)
        {
            // The convention is only emitted when set, which happens in the five-argument
            // GenerateCode. It is wrapped in quotes as it stands.
            if (!string.IsNullOrEmpty(this._sourceProcedure.CallingConvention))
            {
                method.CustomAttributes.Add(new CodeAttributeDeclaration("StoredProcedureCall",
                    new CodeAttributeArgument(new CodeSnippetExpression("\"" + _sourceProcedure.CallingConvention + "\""))));
            }
        }

        /// <summary>
        /// Add an attribute declaration to the procedure that identifies the base table name of the procedure
        /// </summary>
        private void AddTableNameAttribute(CodeMemberMethod method)
        {
            // Only the first table is recorded, and no attribute is added when the procedure has
            // no tables.
            if (_sourceProcedure.TableNames.Count > 0)
            {
                method.CustomAttributes.Add(new CodeAttributeDeclaration("StoredProcedureTableName",
                    new CodeAttributeArgument(new CodeSnippetExpression("\"" + _sourceProcedure.TableNames[0].ToString() + "\""))));
            }
        }

        /// <summary>
        /// Add an attribute declaration to the procedure that describes the columns and data types defined within the procedure.
        /// </summary>
        private void AddStoredProcedureColumnsAttribute(CodeMemberMethod method)
        {
            // Each select field is trimmed and written as one element of a string array, and the
            // array is the attribute's single argument.
            if (_sourceProcedure.SelectFields.Count > 0)
            {
                CodeArrayCreateExpression arrayDeclaration =
                    new CodeArrayCreateExpression(typeof(string), _sourceProcedure.SelectFields.Count);
                foreach (string column in _sourceProcedure.SelectFields)
                {
                    arrayDeclaration.Initializers.Add(new CodeSnippetExpression("\"" + column.Trim() + "\""));
                }

                // Select Fields
                method.CustomAttributes.Add(new CodeAttributeDeclaration("StoredProcedureColumns",
                    new CodeAttributeArgument(arrayDeclaration)));
            }
        }

        /// <summary>
        /// Parses the select columns to establish Alias mappings and generate attributes
        /// </summary>
        private void AddAliasMappingAttributes(CodeMemberMethod method)
        {
            // The four arrays run in pairs: columns[i] goes with columnTables[i], and tables[j]
            // goes with tables' entry tableTables[j]. This attribute is added even when the
            // procedure has no fields or tables, in which case its arrays are empty.
            CodeArrayCreateExpression columns = new CodeArrayCreateExpression(typeof(string), _sourceProcedure.SelectFields.Count);
            CodeArrayCreateExpression columnTables = new CodeArrayCreateExpression(typeof(string), _sourceProcedure.SelectFields.Count);
            CodeArrayCreateExpression tables = new CodeArrayCreateExpression(typeof(string), _sourceProcedure.TableNames.Count);
            CodeArrayCreateExpression tableTables = new CodeArrayCreateExpression(typeof(string), _sourceProcedure.TableNames.Count);

            foreach (string column in _sourceProcedure.SelectFields)
            {
                columns.Initializers.Add(new CodeSnippetExpression("\"" + GetAliasColumnName(column) + "\""));
                columnTables.Initializers.Add(new CodeSnippetExpression("\"" + this.TranslateAliasTableForActualTable(column) + "\""));
            }
            foreach (string table in _sourceProcedure.TableNames)
            {
                tables.Initializers.Add(new CodeSnippetExpression("\"" + table + "\""));
                tableTables.Initializers.Add(new CodeSnippetExpression("\"" + this.GetActualTableName(table) + "\""));
            }

            method.CustomAttributes.Add(new CodeAttributeDeclaration("StoredProcedureAliasInformationAttribute",
                new CodeAttributeArgument(columns), new CodeAttributeArgument(columnTables),
                new CodeAttributeArgument(tables), new CodeAttributeArgument(tableTables)));

        }

        /// <summary>
        /// Takes a string of type Table.Column and translates for true table, if alias, else return column
        /// </summary>
        private string TranslateAliasTableForActualTable(string column)
        {
            // For example, with alias c mapped to Customer, "c.Name" becomes "Customer.Name".
            // "Name" is returned unchanged, and a name with two or more dots throws.
            string[] tokens = column.Split('.');

            if (tokens.Length == 1)
            {
                return column;
            }
            else if (tokens.Length == 2)
            {
                return (string.Format("{0}.{1}", _sourceProcedure.TableAliasHash.ContainsKey(tokens[0]) ?
                    _sourceProcedure.TableAliasHash[tokens[0]] : tokens[0], tokens[1]));
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Take a table alias and checks for true table name
        /// </summary>
        private string GetActualTableName(string table)
        {
            // The name is returned unchanged when it is not a key in the alias table.
            string returnValue = table;
            if (_sourceProcedure.TableAliasHash.Contains(table))
            {
                returnValue = _sourceProcedure.TableAliasHash[table].ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// Take a column which has an Alias and checks for true column name
        /// </summary>
        private string GetAliasColumnName(string column)
        {
            // Reverse lookup: finds the key whose alias value equals the column. Every key is
            // checked, so when several match, the last one found wins.
            string returnValue = column;
            foreach (string col in _sourceProcedure.FieldAliasHash.Keys)
            {
                if (_sourceProcedure.FieldAliasHash[col].ToString() == column)
                {
                    returnValue = col;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Add an attribute declaration to the procedure that defines the RawText of the query
        /// </summary>
        private void AddOriginalQueryAttribute(CodeMemberMethod method)
        {
            string rawText = _sourceProcedure.RawText;
            // Backslashes are doubled before quotes are escaped. Escaping quotes first would let
            // the second step double the backslashes just added for them.
            rawText = rawText.Replace("\\", "\\\\");
            rawText = rawText.Replace("\"", "\\\"");
            const string textLen = "2000";
            // All attribute parameters have a limit of 2048 characters so we have to break the text up into separate attributes
            while (rawText.Length > int.Parse(textLen, CultureInfo.CurrentCulture))
            {
                int cut = 2000;
                int slashes = 0;
                // This counts the backslashes that end the piece. An odd count means the last one
                // starts an escape pair, so the cut moves back one. For example, if index 1999 is
                // a backslash and 1998 is not, the count is 1, the cut becomes 1999, and the
                // backslash starts the next piece with the character it escapes.
                while (slashes < cut && rawText[cut - 1 - slashes] == '\\')
                {
                    slashes++;
                }
                if (slashes % 2 == 1)
                {
                    cut--;
                }
                string partialText = rawText.Substring(0, cut);
                method.CustomAttributes.Add(new CodeAttributeDeclaration("StoredProcedureOriginalQuery",
                    new CodeAttributeArgument(new CodeSnippetExpression("\"" + partialText + "\""))));
                // Each piece becomes a separate StoredProcedureOriginalQuery attribute, in order,
                // and the remainder under the limit becomes the last one.
                rawText = rawText.Substring(cut);
            }
            method.CustomAttributes.Add(new CodeAttributeDeclaration("StoredProcedureOriginalQuery",
                new CodeAttributeArgument(new CodeSnippetExpression("\"" + rawText + "\""))));
        }

        /// <summary>
        /// Reads the named embedded resource from this assembly and replaces each literal "{i}"
        /// with replacement i. This is plain text substitution, not string.Format, so other braces
        /// in the template are left alone. The whole result is added as one snippet statement.
        /// </summary>
        private void AddMethodText(CodeMemberMethod method, string streamid, object[] replacements)
        {
            // Get full query statement from resource file
            Stream stream = GetType().Assembly.GetManifestResourceStream(streamid);
            TextReader reader = new StreamReader(stream);
            string sqlString = reader.ReadToEnd();

            // Make place holder replacements
            if (replacements != null)
            {
                for (int i = 0; i < replacements.Length; i++)
                {
                    // Replacement proceeds from index 0 upward. "{1}" does not match inside "{10}"
                    // because the brace that follows must come right after the digit.
                    sqlString = sqlString.Replace("{" + i.ToString() + "}", replacements[i].ToString());
                }
            }

            CodeSnippetStatement snippet = new CodeSnippetStatement(sqlString);
            method.Statements.Add(snippet);
        }

        /// <summary>
        /// Builds the aggregate call for the SELECT template and reports through strictCount
        /// whether the count may be taken without a filter.
        /// </summary>
        private string GetAggregateFunction(ArrayList tableNames, StringCollection selectFields, out bool strictCount)
        {
            strictCount = false;
            string aggregateFunction = "";
            if (_sourceProcedure.Aggregate != StoredProcedure.AggregateFunction.None)
            {
                switch (_sourceProcedure.Aggregate)
                {
                    case global::Sage.Data.CRE.StoredProcedure.AggregateFunction.AVG:
                    case global::Sage.Data.CRE.StoredProcedure.AggregateFunction.MAX:
                    case global::Sage.Data.CRE.StoredProcedure.AggregateFunction.MIN:
                    // AVG, MAX, MIN and SUM all work over the first select field only, which must
                    // exist in one of the tables. Further select fields are ignored here.
                    case global::Sage.Data.CRE.StoredProcedure.AggregateFunction.SUM:

                        // Function required one select argument only
                        if (selectFields.Count == 0)
                        {
                            _sourceProcedure.ErrorList.Add(
                                string.Format("{0} requires a field over which it may perform its function.",
                                        _sourceProcedure.Aggregate.ToString()));
                        }
                        else
                        {
                            string selectField = selectFields[0];
                            ITSFieldInfo field = GetFieldObject(tableNames, selectField);

                            // Invalid field
                            if (field == null)
                            {
                                _sourceProcedure.ErrorList.Add(
                                    string.Format("{0} requires a field over which it may perform its function. {1} is not a valid field.",
                                    _sourceProcedure.Aggregate.ToString(), selectField));
                            }
                            else
                            {
                                // If its not a number
                                bool requiresNumber = _sourceProcedure.Aggregate == StoredProcedure.AggregateFunction.SUM ||
                                    _sourceProcedure.Aggregate == StoredProcedure.AggregateFunction.AVG;
                                // Only SUM and AVG require a number, accepted as double, float,
                                // Int16, Int32, UInt16 or UInt32. MAX and MIN accept any field
                                // type.
                                if (requiresNumber &&
                                    !(field.DataType == typeof(double) ||
                                    field.DataType == typeof(Int32) ||
                                    field.DataType == typeof(Int16) ||
                                    field.DataType == typeof(UInt16) ||
                                    field.DataType == typeof(UInt32) ||
                                    field.DataType == typeof(float)))
                                {
                                    _sourceProcedure.ErrorList.Add(
                                        string.Format("{0} is not a valid type. {1} cannot be used with {2}.",
                                        field.DataType, selectField, _sourceProcedure.Aggregate.ToString()));
                                }
                                else
                                {
                                    // The generated call reads the field name from selectFields[0]
                                    // at run time rather than naming it directly here.
                                    aggregateFunction = string.Format("Aggregates.{0}(returnvalue, (string)selectFields[0]);",
                                        _sourceProcedure.Aggregate.ToString());
                                }
                            }
                        }
                        break;
                    case global::Sage.Data.CRE.StoredProcedure.AggregateFunction.COUNT:
                        aggregateFunction = "Aggregates.COUNT(returnvalue);";
                        // COUNT is strict only when the query has no where clause.
                        if (_sourceProcedure.WhereClause.Length == 0)
                        {
                            strictCount = true;
                        }
                        break;
                }
            }

            return aggregateFunction;
        }

        /// <summary>
        /// Returns true when the connection accepts the table. If the connection knows
        /// SYSTEM_DCT_FILE_DEFS, a table it rejects can still pass by appearing exactly once in the
        /// list returned by sp_getDataTableNames. Any exception gives false.
        /// </summary>
        private bool ValidTableName(string table)
        {
            bool validTable = false;

            try
            {
                if (this._dbConnection.ValidTableName("SYSTEM_DCT_FILE_DEFS"))
                {
                    validTable = this._dbConnection.ValidTableName(table);
                    if (!validTable)
                    {
                        int result = 0;
                        DataSet dataTables = SystemStoredProcedures.sp_getDataTableNames(this._dbConnection, out result);
                        // Apostrophes are doubled because DataTable.Select takes a filter
                        // expression in which a string literal is enclosed in single quotes.
                        DataRow[] rows = dataTables.Tables[0].Select("TableNames='" + (table == null ? table : table.Replace("'", "''")) + "'");
                        validTable = (rows.Length == 1) ? true : false;
                    }
                }
                else
                {
                    validTable = this._dbConnection.ValidTableName(table);
                }
            }
            catch
            {
                validTable = false;
            }

            return validTable;
        }

        /// <summary>
        /// Returns the field information object, meta or otherwise, for a field used in the stored 
        /// procedure code.
        /// </summary>
        private ITSFieldInfo GetFieldObject(ArrayList tables, string field)
        {
            // Tables are tried in order, and the first one that returns field info wins. Because
            // field is passed by ref, a table prefix removed for one table stays removed when the
            // next tables are tried.
            ITSFieldInfo returnValue = null;

            foreach (string table in tables)
            {
                string templateTable = "";
                // Tables whose name does not prefix a qualified field are skipped without a
                // lookup.
                if (GetFieldAndTable(table, ref field, out templateTable))
                {
                    returnValue = GetFieldObject(templateTable, field);
                }
                if (returnValue != null)
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the field information object, meta or otherwise, for a field used in the stored 
        /// procedure code.
        /// </summary>
        private ITSFieldInfo GetFieldObject(string table, string field)
        {
            // When the connection knows SYSTEM_DCT_FILE_DEFS, failures of its own lookup are
            // ignored. The field is then built from the first row of sp_getFieldSchemaData with
            // owner "SYSTEM", reading the DataType, ColumnDescription, FieldId and ColumnName
            // columns.
            ITSFieldInfo returnValue = null;

            if (this._dbConnection.ValidTableName("SYSTEM_DCT_FILE_DEFS"))
            {
                try
                {
                    returnValue = this._dbConnection.GetFieldObject(table, field);
                }
                catch
                {
                }
                if (returnValue == null)
                {
                    int result = 0;
                    DataSet dataRow = SystemStoredProcedures.sp_getFieldSchemaData(table, "SYSTEM", field, this._dbConnection, out result);
                    DataRow row = dataRow.Tables[0].Rows[0];
                    TSFieldInfo fieldInfo = new TSFieldInfo();
                    fieldInfo.DataType = (Type)row["DataType"];
                    fieldInfo.Description = (string)row["ColumnDescription"];
                    fieldInfo.FieldNumber = (int)row["FieldId"];
                    fieldInfo.Name = (string)row["ColumnName"];
                    returnValue = fieldInfo;
                }
            }
            else
            {
                returnValue = this._dbConnection.GetFieldObject(table, field);
            }

            return returnValue;
        }

        /// <summary>
        /// Removes the "table.field" syntax into its separate parts, returning false if the column does not 
        /// belong to the current table specified.
        /// </summary>
        private bool GetFieldAndTable(string table, ref string field, out string templateTable)
        {
            // Returns true for an unqualified field and for a field containing "table.". It
            // returns false for a field qualified with another table. For example, with table
            // Orders, "Orders.Total" becomes "Total" and returns true, "Cust.Name" returns false,
            // and "Total" returns true.
            templateTable = _sourceProcedure.GetTemplateFromTableParameter(table);

            bool validFormat = (field.IndexOf(".") == -1) ? false : true;
            bool validTable = (field.IndexOf(string.Format("{0}.", table)) == -1) ? false : true;

            if (validTable)
            {
                field = field.Remove(0, table.Length + 1);
            }

            // The template is resolved, expanded through the alias table, and resolved again, so
            // an alias reaches the template of the table it stands for.
            templateTable = this.GetFullTableParameter(templateTable);

            // For table aliasing
            templateTable = _sourceProcedure.GetTemplateFromTableParameter(templateTable);

            return ((validFormat && validTable) || !validFormat);
        }

        /// <summary>
        /// Parameterizes a field according to which table it included, with invalid field names returned as is.
        /// </summary>
        private string GetParameterizedField(ArrayList tableNames, string field)
        {
            // For example, with Orders and its parameter form P, "Orders.Total" becomes "P.Total".
            // The first matching table wins, and a field that matches none is returned as given.
            string returnValue = field;

            foreach (string table in tableNames)
            {
                string parameterTable = _sourceProcedure.GetParameterFromTableParameter(table);
                bool validTable = (field.IndexOf(string.Format("{0}.", table)) == -1) ? false : true;
                if (validTable)
                {
                    returnValue = string.Format("{0}.{1}", parameterTable, field.Remove(0, table.Length + 1));
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Take a potential aliases table name and a get back its whole. Otherwise return the table name.
        /// </summary>
        private string GetFullTableParameter(string table)
        {
            // A name with an entry in the alias table yields that entry. Any other name is
            // returned unchanged.
            if (_sourceProcedure.TableAliasHash[table] != null)
            {
                return _sourceProcedure.TableAliasHash[table].ToString();
            }
            else
            {
                return table;
            }
        }

        /// <summary>
        /// Breaks up the where clause into smaller chunks in order to by-pass the Microsoft function length of
        /// 2048 characters.
        /// </summary>
        private string BreakupWhereClause(string whereClause)
        {
            // Returns one or more C# string literals joined by "+" and a line break. While more
            // than 1980 characters remain, a 990-character piece is cut off. A 2500-character
            // clause gives a 990-character literal plus a 1510-character one.
            string returnValue = "";

            string restOfClause = whereClause;
            int length = restOfClause.Length;
            while (length > 1980)
            {
                // Total length of an injected "string" is 2048. We need a 
                // buffer for "String".Concat so were 2048-50 or 1998.
                // Then we have to consider representment in cs. file where
                // a quote is \" and a slash is \\.  Best worst case we have to
                // consider 50% more than our original number for a length of
                // 1007.  50/1998 = 1007/$X $X = 1998/50 * 1007 or 
                // 1987.98 rounded = 1980.
                string thisPotential = restOfClause.Substring(0, 990);
                if (thisPotential.Length != 0)
                {
                    returnValue += string.Format("\"{0}\"+\r\n", thisPotential);
                }
                restOfClause = restOfClause.Substring(990);
                length = restOfClause.Length;
            }
            if (restOfClause.Length != 0)
            {
                returnValue += string.Format("\"{0}\"", restOfClause);
            }

            // These fixes keep the result a valid literal. An empty clause leaves returnValue as
            // "", which gets a leading quote, has length 1, gets a closing quote, and ends as ""
            // (an empty C# string).
            if (!returnValue.StartsWith("\""))
            {
                returnValue = "\"" + returnValue;
            }
            if (!returnValue.EndsWith("\"") || returnValue.Length == 1)
            {
                returnValue += "\"";
            }

            return returnValue;
        }
    }
}
