using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

using System.Collections.Specialized;
using System.Collections.Generic;

using System.Globalization;

using Sage.Data.CRE.Transactional;

#pragma warning disable 1591

namespace Sage.Data.CRE
{
	/// <summary>
	/// Converts parsed filter tokens into keyed lookups, ValueFilter lists, join criteria and index
	/// choices; every member is static.
	/// </summary>
	internal sealed class FilterBuilder
	{
		/// <summary>
		/// Values match the integer given by a _PUSHDOWN_=n directive; CheckPDO casts that integer
		/// straight to this enum.
		/// </summary>
		public enum PushDownOverride
		{
			NOOVERRIDE=0,
			PUSHDOWN_OFF=1,
			PUSHDOWN_ON=2
		}

		#region constants for regular expressions that are not likely to change

		static string FIELDNAME = "fieldname";
		static string OPERATION = "operation";
		static string FIELDVALUE = "fieldvalue";
		static string LEFTQUOTE = "leftquote";
		static string RIGHTQUOTE = "rightquote";

		#endregion

		#region constants for string operations that are not likely to change

		static string DESC = " DESC";
		static string ASC = " ASC";

		#endregion

		/// <summary>
		/// Determines if the clause is sorted in a descending fashion.
		/// </summary>
		/// <param name="sortClause">The clause to check.</param>
		/// <returns></returns>
		public static bool DescendingSort(string sortClause)
		{
			bool descending=false;
			// Matches only when " DESC" ends the clause with no trailing spaces; "Name DESC "
			// counts as ascending.
			if((sortClause.Length>0) && (sortClause.ToUpper().EndsWith(DESC)))
			{
				descending=true;
			}
			return descending;
		}

		/// <summary>
		/// Determines if the cursor is keyed.
		/// </summary>
		/// <param name="cursor">The cursor to check.</param>
		/// <param name="tokens">The tokens to keep or remove if keyed.</param>
		/// <param name="values">The values to keep or remove if keyed.</param>
		/// <returns></returns>
		public static bool KeyedQuery(IDataCursor cursor, ArrayList tokens, Hashtable values)
		{
			// Names are compared in upper case below, so the key names this returns are expected
			// in upper case.
			ArrayList primaryKeyFieldNames = new ArrayList(cursor.IndexSchema.GetIndexFieldNames(cursor.Index));

			// Any field whose value is already in values, or any OR token, means a non-keyed
			// query.
			foreach(IToken tkn in tokens)
			{
				if(tkn is ElementToken)			
				{
					// determine function constraints
					Match Results = xSQLParser.ExtractInformation.Match(tkn.Text);
					// if matched
					if(Results.Success)
					{
						string fieldname = Results.Groups[FIELDNAME].Value;

						// primary key?
						if (primaryKeyFieldNames.Contains(fieldname.ToUpper()))
						{
							// check for passed in value
							if( ((values != null) && (values[fieldname] != null)) )
							{
								return false;
							}
							else // remove the field name
							{
								// Removing each key field as it is seen leaves the list empty only
								// when every key field was named.
								primaryKeyFieldNames.Remove(fieldname.ToUpper());
							}
						}
					}
				}
				else if(tkn is OrToken)
				{
					return false;
				}
			}

			// check to see if primary key field names has all of the names or not
			if(primaryKeyFieldNames.Count > 0)
			{
				// Some key field was never filtered on, so the query cannot be a single keyed
				// lookup.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Determines if both values resolve to the same value.
		/// </summary>
		/// <param name="firstValue">The first value or parameter name.</param>
		/// <param name="secondValue">The second value or parameter name.</param>
		/// <param name="parameterHash">Parameters for the values.</param>
		/// <returns></returns>
		private static bool SettingSameValues(object firstValue, object secondValue, Hashtable parameterHash)
		{
			// Both values go through GetValue so that a parameter name and a literal can compare
			// equal, for example "@p" mapped to 5 and "5".
			if(GetValue(firstValue, parameterHash) == null)
			{
				return GetValue(secondValue, parameterHash) == null;
			}
			if(GetValue(secondValue, parameterHash) == null)
			{
				return GetValue(firstValue, parameterHash) == null;
			}
			// Compared as strings, so 5 and "5" count as the same value, while 5.0 and "5" do not.
			return GetValue(firstValue, parameterHash).ToString() == GetValue(secondValue, parameterHash).ToString();
		}

		/// <summary>
		/// This removes keyed filters from the list of tokens and keeps track of the primary keys.
		/// Making sure that if the cursor is to set, it is a valid keyed request.
		/// </summary>
		/// <param name="cursor"></param>
		/// <param name="Tokens"></param>
		/// <param name="primaryKeys"></param>
		/// <param name="localFilters"></param>
		/// <param name="values"></param>
		/// <returns></returns>
		public static ArrayList AdjustFilters(IDataCursor cursor, ArrayList Tokens, Hashtable parameterHash, ref Hashtable primaryKeys, ref ArrayList localFilters, ref Hashtable values)
		{
			// Returns the key and directive tokens joined by AND; non-key conditions go into
			// localFilters and duplicated values are removed from values.
			ArrayList primaryKeyFieldNames = new ArrayList(cursor.IndexSchema.GetIndexFieldNames(cursor.Index));
			ArrayList keyTokens = new ArrayList();
			int length = Tokens.Count;

			for (int cnt=0; cnt < length; cnt++) 
			{
				IToken tkn = (IToken)Tokens[cnt];
				if(tkn is ElementToken)			
				{
					// determine function constraints
					Match Results = xSQLParser.ExtractInformation.Match(tkn.Text);

					// if matched
					if(Results.Success)
					{
						string fieldname = Results.Groups[FIELDNAME].Value;
						string fieldvalue = Results.Groups[FIELDVALUE].Value;
						// Every condition must be an equality; any other operator throws before a
						// key or filter is recorded.
						string operation = Results.Groups[OPERATION].Value.ToUpper();

                        if(operation != "=") 
                        {
                            throw new DataException("Unable to perform this type of filtering, operations must be '=' only.");
                        }

						// primary key?
						if (primaryKeyFieldNames.Contains(fieldname.ToUpper())) 
						{
							// Hashtable.Add throws if the same key field appears twice in the
							// filter.
							primaryKeys.Add(fieldname, GetValue(fieldvalue, parameterHash));
							ElementToken keyToken = (ElementToken)tkn.Copy();
							keyTokens.Add(keyToken);
							keyTokens.Add(new AndToken());
						} 

						// handle special row number behaviors not primary key careful RLS and RNF in FilterBuilder.cs refer to by name
                        else if ((fieldname == "_RNF_" || fieldname == "_RLS_" || fieldname == "_PUSHDOWN_") && operation == "=")
						{
							ElementToken realToken = (ElementToken)tkn.Copy();
							keyTokens.Add(realToken);
							keyTokens.Add(new AndToken());
						} 
						else  // not the primary key nor special token, check to see if it is needed.
						{
                            // must we filter for this field set?
                            // same value do not filter again or record values for filtering later, remove from set
                            if(values != null && values[fieldname] != null && SettingSameValues(fieldvalue, values[fieldname], parameterHash) )
                            {
                                values.Remove(fieldname);
                            }
                            // this filter value is unique to the set or there is no set
                            else if(values != null && values[fieldname] != null || values == null) 
                            {
                                // build a filter
                                ElementToken filter = new ElementToken();
                                // The text is rebuilt without spaces, for example "Name=@p"; it is
                                // parsed again by the same expression later.
                                filter.Text = String.Format("{0}{1}{2}", fieldname, operation, fieldvalue);
                                localFilters.Add(filter);
                                localFilters.Add(new AndToken());
                            }

						} // ready-to-filter check, must we filter at all?
					} 
				}
				else if(tkn is OrToken)
				{
					throw new System.Data.DataException("OR present: Unable to process filters for this query.");
				}
			}
			// check for cleanup of tokens
			if (keyTokens.Count >= 2)
			{
				keyTokens.RemoveAt(keyTokens.Count - 1);
			}

			if (localFilters.Count >= 2)
			{
				localFilters.RemoveAt(localFilters.Count-1);
			}

			// An index with key fields needs at least one key or directive token.
			if((keyTokens.Count==0) && (primaryKeyFieldNames.Count!=0))
			{
				throw new System.Data.DataException("Unable to perform filtering, primary key information is missing");
			}

			return keyTokens;
		}

        /// <summary>
        /// Uses the passed in filters to determine if this record matches the filter criteria.
        /// </summary>
        /// <param name="cursor">The cursor to use, equality meta data.</param>
        /// <param name="filters">The filters to compare.</param>
        /// <param name="parameterHash">Parameters for the filter.</param>
        /// <param name="currentValues">Output values.</param>
        /// <returns></returns>
        public static bool MeetsFilterCriteria(IDataCursor cursor, ArrayList filters, Hashtable parameterHash, ref Hashtable currentValues)
        {
            // Every filter is still evaluated after a mismatch, so currentValues holds all the
            // filtered fields.
            bool results = true;
            foreach(IToken tkn in filters)
            {
                if(tkn is ElementToken)			
                {
                    // determine function constraints
                    Match Results = xSQLParser.ExtractInformation.Match(tkn.Text);

                    // if matched
                    if(Results.Success)
                    {
                        string fieldname = Results.Groups[FIELDNAME].Value;
                        string fieldvalue = Results.Groups[FIELDVALUE].Value;
                        string operation = Results.Groups[OPERATION].Value.ToUpper();

                        // A null in the record matches only a DateTime filter whose value is also
                        // null; a null in any other type throws.
                        if(cursor.RecordBuffer[fieldname] == DBNull.Value)
                        {
                            int fieldnum = cursor.RecordBuffer.FieldSchema.GetFieldNum(fieldname);
                            Type type = cursor.RecordBuffer.FieldSchema.GetFieldType(fieldnum);
                            if(type == typeof(System.DateTime))
                            {
                                object val = GetValue(fieldvalue, parameterHash);
                                if(val != DBNull.Value && val != null)
                                {
                                    results = false;
                                }
                            }
                            else
                            {
                                throw new System.Data.DataException(
                                    string.Format(
                                        CultureInfo.CurrentCulture,
                                        "Unexpected translation to DBNull: {0}->DBNull is not allowed.",
                                        type.Name)
                                    );
                            }
                        }
                        else if(!SpecialConvert.ChangeType(cursor.RecordBuffer[fieldname], cursor.RecordBuffer[fieldname].GetType()).Equals(SpecialConvert.ChangeType(GetValue(fieldvalue, parameterHash), cursor.RecordBuffer[fieldname].GetType())))
                        {
                            results = false;
                        }

                        // record save state
                        currentValues.Add(fieldname,cursor.RecordBuffer[fieldname]);
                    }
                }
            }

            return results;
        }

		/// <summary>
		/// Builds the list of filters for this request.
		/// </summary>
		/// <param name="Tokens"></param>
		/// <param name="fieldSchema"></param>
		/// <param name="parameterHash"></param>
        /// <param name="rlsSettings"></param>
		/// <param name="rnfPair"></param>
		/// <returns></returns>
		public static ArrayList BuildFilters(ArrayList Tokens, IDataFieldSchema fieldSchema, Hashtable parameterHash, ref ArrayList rlsSettings, ref DictionaryEntry rnfPair, ref PushDownOverride pushDownOverride)
		{
			// Reset first so that a filter with no _PUSHDOWN_ directive never keeps an override
			// from an earlier call.
			pushDownOverride = PushDownOverride.NOOVERRIDE;

            ArrayList filters = new ArrayList();
			for(int i=0; i < Tokens.Count; i++)
			{
				IToken tkn = (IToken) Tokens[i];
				if(tkn is ElementToken)
				{
					// determine function constraints
					Match Results =
                        xSQLParser.ExtractInformation.Match(tkn.Text);

					// if matched
					if(Results.Success)
					{
						string fieldname = Results.Groups[FIELDNAME].Value;
						string fieldvalue = Results.Groups[FIELDVALUE].Value;
						string operation = Results.Groups[OPERATION].Value.ToUpper();

                        //	check if this is a RLS, RNF request or a pushdown override
                        //	RLS, RNF=pair are special behaviors inside the filter class
                        if(!CheckRLS(fieldname,operation, fieldvalue, parameterHash, ref rlsSettings) &&
                            !CheckRNF(fieldname,operation, fieldvalue, parameterHash, ref rnfPair) &&
                            !CheckPDO(fieldname,operation, fieldvalue, ref pushDownOverride) )
                        {
                            // create a new filter
                            try 
                            {
                                ValueFilter filter = new ValueFilter();
                                filter._fieldNumber = fieldSchema.GetFieldNum(fieldname);

                                // here we set the connector type for the filters
                                if( (i+1) < (Tokens.Count-1) ) 
                                {
                                    if(Tokens[i+1] is AndToken) 
                                    {
                                        filter._connector = FilterConnector.And;
                                    }
                                    else if(Tokens[i+1] is OrToken) 
                                    {
                                        filter._connector = FilterConnector.Or;
                                    }
                                    else
                                    {
                                        filter._connector = FilterConnector.NotSet;
                                    }
                                }

                                // Operators outside this list leave the compare operator at its
                                // default value.
                                switch(operation)
                                {
                                    case ">":
                                        filter._compareOperator = FilterCompareOperator.GreaterThan;
                                        break;
                                    case "<":
                                        filter._compareOperator = FilterCompareOperator.LessThan;
                                        break;
                                    case "=":
                                    case "==":
                                        filter._compareOperator = FilterCompareOperator.Equal;
                                        break;
                                    case "<>":
                                        filter._compareOperator = FilterCompareOperator.NotEqual;
                                        break;
                                    case "<=":
                                        filter._compareOperator = FilterCompareOperator.LessThanOrEqual;
                                        break;
                                    case ">=":
                                        filter._compareOperator = FilterCompareOperator.GreaterThanOrEqual;
                                        break;
                                    case "LIKE":
                                        filter._compareOperator = FilterCompareOperator.Like;
                                        break;
                                    case "NOT LIKE":
                                        filter._compareOperator = FilterCompareOperator.NotLike;
                                        break;
                                }

                                // convert double '' to single ' for embedded single quotes like D''ARG
                                fieldvalue = fieldvalue.Replace("''", "'");

                                SetFieldValue(filter, fieldvalue, parameterHash, fieldSchema);
			
                                // add the filter to the list
                                filters.Add(filter);
                            }						
                            catch (Exception e)
                            {
                                Exception eout = new FilterBuilderException(String.Format("Invalid expression: {0}.  Field name:{1} is unknown.", tkn.Text, fieldname), e);
                                throw eout;
                            }
                        }
					} 
					else
					{
						throw new 
                            FilterBuilderException(String.Format("Invalid expression: {0}",tkn.Text));
					}
				} // element token
			} // for loop

			// clean up
            if(filters.Count > 0) 
            {
                ((ValueFilter) filters[filters.Count-1])._connector = FilterConnector.NotSet;
            }

			return filters;
		}

		/// <summary>
		/// returns true if the filter behavior can be moved back the Visual Data Engine, false otherwise.
		/// </summary>
		/// <param name="filters"></param>
        /// <param name="dataCursor">The cursor being filtered for pushdown decisions.</param>
		/// <returns></returns>
		public static bool CanPushDown(ArrayList filters, IDataCursor dataCursor)
		{
			bool pushDown=true;
			IDataFieldSchema schema=dataCursor.RecordBuffer.FieldSchema;
            IRecordMetaData recordMetaData = dataCursor as IRecordMetaData;

            // Custom records are never pushed down.
            if(recordMetaData != null && recordMetaData.IsCustom())
            {
                return false;
            }

            // Pushdown needs between 1 and 100 filters.
            if(filters.Count==0 || filters.Count > 100)
			{
				return false;
			}

			int andCount=0;
			int orCount=0;
			// check for ands and ors
			for(int cnt=0;cnt < filters.Count;cnt++) 
			{
				ValueFilter filter = (ValueFilter) filters[cnt];
				if(filter._connector == FilterConnector.And)
				{
					andCount++;
				}
                else if(filter._connector == FilterConnector.Or)
				{
					orCount++;
				}

                // Only equality and not-equal tests on non-floating-point fields, compared against
                // literal values, can be pushed down.
                if(filter._compareOperator == FilterCompareOperator.Like ||
                    filter._compareOperator == FilterCompareOperator.NotLike ||
                    filter._compareOperator == FilterCompareOperator.GreaterThan ||
                    filter._compareOperator == FilterCompareOperator.GreaterThanOrEqual ||
                    filter._compareOperator == FilterCompareOperator.LessThan ||
                    filter._compareOperator == FilterCompareOperator.LessThanOrEqual )
                {
                    pushDown=false;
                    break;
                }

				if(filter._valueIsFieldNumber)
				{
					pushDown=false;
					break;			
				}

				Type type = schema.GetFieldType(filter._fieldNumber);
				if(type == typeof(double) || type == typeof(float))
				{
					pushDown=false;
					break;
				}
			}

			// check and and or
			if(pushDown)
			{
				// Connectors must all be AND or all be OR; a mix blocks pushdown. NotSet
				// connectors are not counted.
				if((andCount > 0 && orCount == 0) || (andCount == 0 && orCount >0) || (andCount==0 && orCount==0))
				{
					pushDown=true;
				}
				else
				{
					pushDown=false;
				}
			}

			return pushDown;
		}

		/// <summary>
		/// Gets the field names through the schema.
		/// </summary>
		/// <param name="filters">The filters to evaluate for field names.</param>
		/// <param name="schema">The field schema definition.</param>
		/// <returns></returns>
		public static StringCollection GetFieldNamesFromFilters(ArrayList filters, IDataFieldSchema schema)
		{
			// in order to ensure that all columns from foreign joins are collected, we 
			// must iterate through the filters.
			StringCollection requiredFieldsFromForeignTable=new StringCollection();
			foreach(ValueFilter filter in filters)
			{
				requiredFieldsFromForeignTable.Add(schema.GetFieldName(filter._fieldNumber));
				if(filter._valueIsFieldNumber)
				{
					// When _valueIsFieldNumber is set, _value holds the other field's number, so
					// both sides of a column comparison are collected.
					requiredFieldsFromForeignTable.Add(schema.GetFieldName((int) filter._value));
				}
			}
			return requiredFieldsFromForeignTable;
		}


        /// <summary>
        /// Looks the value up in the parameter hash, returning the value itself when it is not found there.
        /// </summary>
        /// <param name="fieldvalue"></param>
        /// <param name="parameterHash"></param>
        /// <returns></returns>
        public static object GetValue(object fieldvalue, Hashtable parameterHash) 
        {
            // Values not found in the hash are returned unchanged, so a literal passes through as
            // a string.
            object retValue = null;

            // if there is a hash, check it
            if(parameterHash!=null && parameterHash.ContainsKey(fieldvalue)) 
            {
                retValue = parameterHash[fieldvalue];
            }
            else // not in the hash, just set the value 
            {
                retValue = fieldvalue;
            }

            return retValue;
        }

        #region private methods for this class

        /// <summary>
        /// Determines if operation calls the RLS functionality.
        /// </summary>
        /// <returns></returns>
        private static bool CheckRLS(string fieldName, string operation, string fieldValue, Hashtable parameterHash, ref ArrayList rlsSettings)
        {
            bool retValue = false;

            if(fieldName == "_RLS_" && operation == "=")
            {
                ArrayList au = new ArrayList();
                // A value such as "1, 2, @a" gives three ids; each one may be a parameter name.
                string[] sa = fieldValue.Split(',');
                foreach(string auth in sa) 
                {
                    string a = auth.Trim();
                    try 
                    {
                        // An unboxing cast that needs Convert.ChangeType to produce an int first.
                        int auinteger = (int)Convert.ChangeType(GetValue(a, parameterHash) , typeof(int));
                        au.Add(auinteger);
                    }
                    catch(System.Exception ex) 
                    {
                        throw new FilterBuilderException(String.Format("Unable to convert argument to integer: {0}. Syntax is _RLS_=(authid, authid, etc). Error: {1}", auth, ex.Message));
                    }
                }
                rlsSettings = au;
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Determines if operation calls the RNF functionality.
        /// </summary>
        /// <returns></returns>
        private static bool CheckRNF(string fieldName, string operation, string fieldValue, Hashtable parameterHash, ref DictionaryEntry rnfPair)
        {
            bool retValue = false;

            // check the operation
            if(fieldName == "_RNF_" && operation == "=")
            {
                string[] rnfs = fieldValue.Split(',');
                // Exactly two entries: the first and last row numbers.
                if(rnfs.Length != 2)
                {
                    throw new FilterBuilderException("Invalid format for Record Number Filter, format is _RNF=firstrow,lastrow");
                }
                rnfPair = new System.Collections.DictionaryEntry(Convert.ChangeType(GetValue(rnfs[0].Trim(), parameterHash), typeof(int)), Convert.ChangeType(GetValue(rnfs[1].Trim(), parameterHash), typeof(int)));
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Determines if operation calls the pushdown override functionality.
        /// </summary>
        /// <returns></returns>
        private static bool CheckPDO(string fieldName, string operation, string fieldValue, ref PushDownOverride pushDownOverride)
        {
            bool retValue = false;

            if(fieldName == "_PUSHDOWN_" && operation == "=")
            {
                string pushdownCV = fieldValue.Trim();
                // Any integer casts to the enum, so values other than 0 to 2 are not rejected
                // here.
                pushDownOverride = (PushDownOverride)(Convert.ToInt32(pushdownCV));
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Takes the set value and determines how to set it based on its properties.
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="fieldValue"></param>
        /// <param name="parameterHash"></param>
        /// <param name="fieldSchema"></param>
        private static void SetFieldValue(ValueFilter filter, string fieldValue, Hashtable parameterHash, IDataFieldSchema fieldSchema)
        {
            // Is the value another fieldname?
            if(fieldSchema.IsValidFieldName(fieldValue)) 
            {
                filter._valueIsFieldNumber = true;
                filter._value=fieldSchema.GetFieldNum(fieldValue);
            }

            if(!filter._valueIsFieldNumber && filter._value==null)
            {
                // A null or DBNull date stays null in the filter, because the conversion below
                // would fail on it.
                if(fieldSchema.GetFieldType(filter._fieldNumber)==typeof(DateTime) && (GetValue(fieldValue, parameterHash)==null || GetValue(fieldValue, parameterHash)==DBNull.Value))
                {
                    filter._value=null;
                }
                else
                {
                    filter._value = SpecialConvert.ChangeType(GetValue(fieldValue, parameterHash), fieldSchema.GetFieldType(filter._fieldNumber));
                }
            }
        }

		#endregion

        /// <summary>
        /// Rewrites tokens to table-local names and returns only the conditions that belong to the
        /// given table, joined as a string.
        /// </summary>
        public static string ModifyFiltersForTable(string table, ArrayList allTables, ArrayList tokens, ref StringCollection fieldsForTable)
		{
			string retValue="";
			// pretty much take apart the tokens, and create a query to filter on the local (foreign) side.
			Regex extractJoinInfo=new Regex(
                @"(?i)[ ]*(?'fieldname'.+?)[ ]+(?'operation'NOT LIKE)[ ]+[""']?(?'fieldvalue'.*?)[""']?[ ]*\Z" +
                "|[ ]*(?'fieldname'.+?)[ ]+(?'operation'LIKE)[ ]+[\"']?(?'fieldvalue'.*?)[\"']?[ ]*\\Z" +
                "|[ ]*(?'fieldname'.+?)[ ]*(?'operation'[<>=]+)[ ]*(?'leftquote'[\"']?)(?'fieldvalue'.*?)(?'rightquote'[\"']?)[ ]*\\Z");
			ArrayList localExpressions=new ArrayList();

			for(int cnt=0;cnt < tokens.Count;cnt++) 
			{
				IToken token = (IToken)tokens[cnt];
				if( token is ElementToken)
				{
					Match results = extractJoinInfo.Match(token.Text);
                    string fieldname = results.Groups[FIELDNAME].Value;
                    string fieldvalue = results.Groups[FIELDVALUE].Value;
                    string operation = results.Groups[OPERATION].Value.ToUpper();
                    // handle non-comparison operators column names for "equals"
                    fieldvalue = results.Groups[LEFTQUOTE].Value + fieldvalue + results.Groups[RIGHTQUOTE].Value;

					string fromtable2="";
					string fromtable1="";
					string newValue2=fieldvalue;
					string newValue3=fieldname;
					// determine if this is a value, a reference or something that is from a foreign table
					bool fromforeigntable1= FromForeignTable(fieldname,allTables,false, ref fromtable1, ref newValue3);
					bool fromforeigntable2= FromForeignTable(fieldvalue,allTables,true, ref fromtable2, ref newValue2);

					// this will be included in the list of fields that need to be passed to the server
					// record this field set if there is a field to record
					if(fromforeigntable2 && fromtable2==table)
					{
						if(!fieldsForTable.Contains(newValue2))
						{
							fieldsForTable.Add(newValue2);
						}
					}

					// if the this is from the foreign table, must include it in the local search criteria
					if(fromforeigntable1 && fromtable1==table)
					{
						// record this field set if there is a field to record
						if(!fieldsForTable.Contains(newValue3))
						{
							fieldsForTable.Add(newValue3);
						}
						// Kept only when the right side is a literal or a column of the same
						// table.
						if((fromforeigntable2 && fromtable2==table) || !fromforeigntable2)
						{
							// save the new value
							((ElementToken) token).Text=string.Format("{0} {1} {2}",newValue3,operation,newValue2);
						}
						else
						{
							// record to be removed
							localExpressions.Add(cnt);
						}
					}
					else
					{
						// record to be removed
						localExpressions.Add(cnt);
					}

				}
				else if(token is OrToken)
				{
					throw new DataBridgeBaseException("OR keyword invalid in this context.  The OR keyword is not allowed within a join operation.");
				}
			}
			ArrayList localFilters=new ArrayList();
			for(int cnt=0;cnt < tokens.Count;cnt++) 
			{
				// not local, skip if new
				if(localExpressions.Contains(cnt))
				{
					// Skips the removed condition and also the connector token that follows it.
					cnt++;
				}
                // watch out for opening and closing tokens
                else if(!(tokens[cnt] is OpenParenToken) && !(tokens[cnt] is CloseParenToken)) 
                {
                    localFilters.Add(((IToken)tokens[cnt]).Text);
                }
			}
			retValue= String.Join(" ",(string[]) localFilters.ToArray(typeof(string)));
            // After skipping, leading or trailing connectors may remain and are trimmed below.
            retValue = retValue.Replace("&&", "AND");
            if(retValue.EndsWith(" AND ")) 
            {
                retValue = retValue.Remove(retValue.Length - " AND ".Length , " AND ".Length );
            }
            if(retValue.StartsWith(" AND ")) 
            {
                retValue = retValue.Remove(0 , " AND ".Length);
            }
            return retValue;
		}

		/// <summary>
		/// Returns true and splits "T.col" into table T and column col when T is listed; for
		/// example, "Orders.Id" gives Orders and Id.
		/// </summary>
		public static bool FromForeignTable(string fieldvalue, ArrayList foreignTables, bool isRValue, ref string fromTable, ref string newValue)
		{
			bool retValue = false;
            // early bailout - literal
            if(isRValue && fieldvalue.Trim().StartsWith("'") && fieldvalue.Trim().EndsWith("'")) 
            {
                return false;
            }

			foreach(string t in foreignTables)
			{
				// Table names are compared with case, and only the text before the first dot
				// counts.
				if(fieldvalue.Length > t.Length && fieldvalue.IndexOf(".") != -1 && fieldvalue.Substring(0, fieldvalue.IndexOf(".")) == t)
				{
					retValue = true;
					newValue = fieldvalue.Substring(t.Length + 1);
					fromTable = t;
					break;
				}
			}

            // check to see that the fieldname is not a double that was given to us as an int
            // we don't need to check for the left side, if the left value was not a table, the value on the left
            // cannot be a foreign values
            if(isRValue && !retValue) 
            {
                // An unmatched right-hand value containing a dot must parse as a number, such as
                // 1.5; anything else is an unknown table.
                if(fieldvalue.IndexOf(".") != -1) 
                {
                    // from the list of foreign tables, we should not find an incorrect name and this value is probably wrong
                    try 
                    {
                        // this line will automatically throw if conversion errors - expected behavior
                        System.Convert.ToDouble(fieldvalue);
                    }
                    catch(System.Exception)
                    {
                        throw new InvalidExpressionException(
                            String.Format(
                                CultureInfo.CurrentCulture,
                                ProviderResources.UnableToFindTable,
                                fieldvalue
                            ));
                    }
                }
            }

			return retValue;
		}

		/// <summary>
		/// Collects only comparisons between columns of two different listed tables, joined with
		/// the AND token text.
		/// </summary>
		public static string ExtractJoinCriteria(string primarytable, ArrayList allTables, Hashtable parameterHash, ArrayList tokens, bool allTablesAvailable, ref StringCollection fieldsFromTable1)
		{
			string retValue="";
			// Here the symbol-operator form is tried first, unlike in ModifyFiltersForTable.
			Regex extractJoinInfo=new Regex(
                @"(?i)[ ]*(?'fieldname'.+?)[ ]*(?'operation'[<>=]+)[ ]*(?'leftquote'[\x22\x27]?)(?'fieldvalue'.*?)(?'rightquote'[\x22\x27]?)[ ]*\Z" +
                "|[ ]*(?'fieldname'.+?)[ ]+(?'operation'NOT LIKE)[ ]+[\"']?(?'fieldvalue'.*?)[\"']?[ ]*\\Z" +
                "|[ ]*(?'fieldname'.+?)[ ]+(?'operation'LIKE)[ ]+[\"']?(?'fieldvalue'.*?)[\"']?[ ]*\\Z");
			// pull out join information and save tables with fieldnames that factor into the join
			ArrayList filters=new ArrayList();

            // iterate through each token
			for(int cnt=0;cnt < tokens.Count;cnt++)
			{
				IToken token = (IToken)tokens[cnt];
				if( token is ElementToken)
				{
					// extract the pieces from the query
					Match results = extractJoinInfo.Match(token.Text);
					string fieldname = results.Groups[FIELDNAME].Value;
					string fieldvalue = results.Groups[FIELDVALUE].Value;
					string operation = results.Groups[OPERATION].Value.ToUpper();

                    // line up parameter values
                    fieldname = ReplaceTableParameter(fieldname, parameterHash);
                    fieldvalue = ReplaceTableParameter(fieldvalue, parameterHash);

                    fieldvalue = results.Groups[LEFTQUOTE].Value + fieldvalue + results.Groups[RIGHTQUOTE].Value;

					string foreignFieldname="";
					string foreignFieldvalue="";
					string left_fromtable="";
					string right_fromtable="";

					// what do we have there, any foreign columns?
					bool lhs_isfromforeigntable = FromForeignTable(fieldname,allTables,false,ref left_fromtable,ref foreignFieldname);
					// Passing allTablesAvailable as isRValue turns on the literal and
					// unknown-table checks only when all tables are known.
					bool rhs_isfromforeigntable = FromForeignTable(fieldvalue,allTables,allTablesAvailable,ref right_fromtable,ref foreignFieldvalue);

					if(lhs_isfromforeigntable && rhs_isfromforeigntable && left_fromtable != right_fromtable)
					{
						// are they join tables for table1?
						if(left_fromtable==primarytable)
						{
							fieldsFromTable1.Add(foreignFieldname);
						}
						if(right_fromtable==primarytable)
						{
							fieldsFromTable1.Add(foreignFieldvalue);
						}
                        // we use the l and r hand names for the regular expression ability
						filters.Add(string.Format("{0}{1}{2}",fieldname,operation,fieldvalue));
					}
				}
			}
			AndToken t =new AndToken();
			// return the results
			retValue=String.Join(t.Text,(string[]) filters.ToArray(typeof(string)));
			return retValue;
		}

        public static string ReplaceTableParameter(string fieldname, Hashtable parameterHash)
        {
            string retValue = "";

            // expected format
            string[] clause = fieldname.Split('.');

            // if in the right format, and a parameter hash exists for it, line
            // up the name in the fieldname for initial join con
            if(clause.Length >= 2 && parameterHash[clause[0]] != null) 
            {
                // Parameter names stand in for table names; only the first two dot-separated parts
                // are kept, so "@t.col.x" becomes "value.col".
                retValue = string.Format("{0}.{1}", parameterHash[clause[0]].ToString(), clause[1]);
            }
            else
            {
                retValue = fieldname;
            }

            return retValue;
        }

		public static bool DetermineIndexEligability(string sortClause, IDataCursor cursor, int Index, ref int recommendedIndex)
		{
			IDataIndexSchema indexSchema = cursor.IndexSchema;
			IDataFieldSchema fieldSchema = cursor.RecordBuffer.FieldSchema;
			bool retValue=false;

			// An empty sort never recommends an index and leaves recommendedIndex unchanged.
			if(sortClause.Length>0)
			{
				List<int> fields = new List<int>();
				fields = ParseSortClause(fieldSchema, sortClause);

                retValue=DetermineIndexEligability(fields , indexSchema, Index , ref recommendedIndex );
			}
			return retValue;
		}

        /// <summary>
        /// Only all-AND equality filters on distinct fields qualify; a repeated field rejects the
        /// filters without searching the indexes.
        /// </summary>
        public static bool DetermineIndexEligability(ArrayList filters, IDataIndexSchema schema, int Index, ref int currentRecommendation)
        {
            bool retValue = true;
            List<int> fieldNumbers = new List<int>();

            foreach(ValueFilter vf in filters)
            {
                if((vf._connector == FilterConnector.And || vf._connector == FilterConnector.NotSet) 
                    && vf._compareOperator == FilterCompareOperator.Equal
                    )
                {
                    if(!fieldNumbers.Contains(vf._fieldNumber))
                    {
                        fieldNumbers.Add(vf._fieldNumber);
                    }
                    else
                    {
                        retValue = false;
                    }
                }
                else
                {
                    retValue = false;
                    break;
                }
            }
            if(retValue) 
            {
                retValue = DetermineIndexEligability(fieldNumbers, schema, Index, ref currentRecommendation);
            }
            return retValue;
        }


        /// <summary>
        /// Picks the first index, in ordinal order, whose fields match exactly; otherwise the
        /// recommendation falls back to Index.
        /// </summary>
        private static bool DetermineIndexEligability(List<int> fieldNumbers, IDataIndexSchema schema, int Index, ref int currentRecommendation)
        {
            bool retValue=false;
            currentRecommendation=Index;

            for(int indexOrdinal=0; indexOrdinal < schema.IndexCount ; indexOrdinal++)
            {
                int currentIndex = schema.GetIndexNumByOrdinal(indexOrdinal);
                retValue = DetermineIndexEligability(fieldNumbers, schema, currentIndex);
                if(retValue)
                {
                    currentRecommendation = currentIndex;
                    break;
                }
            }

            return retValue;
        }

        /// <summary>
        /// This private method determines if the index list 
        /// is equal to the sort.  The sort 
        /// does not have to represent all fields of the index, only what
        /// is present.
        /// </summary>
        /// <param name="fieldNumbers">A list of fields to sort by.</param>
        /// <param name="schema">The schema object to use.</param>
        /// <param name="Index">The index to check against.</param>
        /// <returns></returns>
        private static bool DetermineIndexEligability(List<int> fieldNumbers, IDataIndexSchema schema, int Index)
		{
			bool retValue = true;
			ArrayList fields = new ArrayList(schema.GetIndexFieldNumbers(Index));
			// list must be small or equal to
            if(fieldNumbers.Count != fields.Count) 
            {
                return false;
            }

			for(int cnt=0; cnt < fields.Count;cnt++) 
			{
				if(fieldNumbers.Contains((int) fields[cnt]))
				{
					continue;
				}
				retValue = false;
				break;
			}

			for(int cnt=0; cnt < fieldNumbers.Count;cnt++) 
			{
				if(fields.Contains(fieldNumbers[cnt]))
				{
					continue;
				}
				retValue = false;
				break;
			}

			return retValue;
		}

		private static List<int> ParseSortClause(IDataFieldSchema schema, string sortClause)
        {
            // The suffix test trims the clause but the removal counts from the untrimmed end, so
            // trailing spaces would cut the wrong characters.
            if (sortClause.Trim().ToUpper().EndsWith(ASC))
            {
                sortClause = sortClause.Remove(sortClause.Length - ASC.Length);
            }
            else if(sortClause.Trim().ToUpper().EndsWith(DESC))
            {
                sortClause = sortClause.Remove(sortClause.Length - DESC.Length);
            }

            // Duplicate columns are dropped, so the result is a set of field numbers.
            string[] sortColumns = sortClause.Split(',');
            List<int> sortFieldNumbers = new List<int>();
            foreach (string sortColumn in sortColumns)
            {
                int sortColFieldNum = schema.GetFieldNum(sortColumn.Trim());
                if (!sortFieldNumbers.Contains(sortColFieldNum))
                {
                    sortFieldNumbers.Add(sortColFieldNum);
                }
            }
            return sortFieldNumbers;
        }
    }
}

#pragma warning restore 1591
