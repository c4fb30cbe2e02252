/*
 * Translates between PJDCommitmentChangeOrder entity properties and a set of CC-prefixed column
 * names, both by name and by value. GetFields and GetKeyFields say which columns exist and which
 * make up each numbered key. SetField writes one column value onto an entity: it turns DBNull into
 * null for the date columns and rounds the four amount columns to the decimal places reported by
 * the delegate given to the constructor. GetField reads a column back off the entity, and
 * GetFieldMapping gives the column name for a property. The CCDSTP and CCTSTP columns share the
 * single DateTimeStamp property, which is why neither appears in the name dictionaries.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJDCommitmentChangeOrderDataMapper : DataMapperNotesAndAttachmentsBase<PJDCommitmentChangeOrder, PJDCommitmentChangeOrderKey>, IDataMapper
    {
        /// <summary>
        /// Returns the field definition for a property name, not a column name. SetField uses it
        /// only to learn the decimal places for CCTOTAL, CCNIAMT, CCPAMT and CCAAMT.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps property name to column name and backs GetFieldMapping. Every column from GetFields
        /// is here except CCDSTP and CCTSTP, which have no single property of their own.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
			{"Commitment_CO_Index", "CCID"},
			{"Job_Index", "CCJOB"},
			{"Job", "CCJOBID"},
			{"Commitment_Index", "CCCIND"},
			{"Commitment", "CCC"},
			{"Vendor", "CCCVEND"},
			{"Description", "CCDESC"},
			{"Number", "CCNUM"},
			{"Number_Sort_Key", "CCSORTN"},
			{"Date", "CCDATE"},
			{"Schedule_Impact", "CCSCHIM"},
			{"Revised_Completion_Date", "CCRCDAT"},
			{"Scope", "CCSCOPE"},
			{"Signed_Date", "CCSDATE"},
			{"CCO_Misc_Text", "CCMTEXT"},
			{"Status", "CCSTAT"},
			{"Release_to_Accounting", "CCREACT"},
			{"Revise_Commitment", "CCRCOMM"},
			{"Total", "CCTOTAL"},
			{"Revised_Commitment_Date", "CCRCOMD"},
			{"Revised_Commitment_Time", "CCRCOMT"},
			{"Not_Issued_Amount", "CCNIAMT"},
			{"Pending_Amount", "CCPAMT"},
			{"Approved_Amount", "CCAAMT"},
			{"Prev_Approved_Status", "CCPSTAT"},
			{"Actual_Status", "CCASTAT"},
			{"Operator_Stamp", "CCOSTP"},
			{"Row_ID", "CCRWID"},
			{"Row_Version", "CCRWVR"}
        };

        /// <summary>
        /// The inverse of FieldMappings. SetField uses it to turn an amount column name back into
        /// the property name that the field-definition delegate expects. An amount column missing
        /// here would make that lookup throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
			{"CCID", "Commitment_CO_Index"},
			{"CCJOB", "Job_Index"},
			{"CCJOBID", "Job"},
			{"CCCIND", "Commitment_Index"},
			{"CCC", "Commitment"},
			{"CCCVEND", "Vendor"},
			{"CCDESC", "Description"},
			{"CCNUM", "Number"},
			{"CCSORTN", "Number_Sort_Key"},
			{"CCDATE", "Date"},
			{"CCSCHIM", "Schedule_Impact"},
			{"CCRCDAT", "Revised_Completion_Date"},
			{"CCSCOPE", "Scope"},
			{"CCSDATE", "Signed_Date"},
			{"CCMTEXT", "CCO_Misc_Text"},
			{"CCSTAT", "Status"},
			{"CCREACT", "Release_to_Accounting"},
			{"CCRCOMM", "Revise_Commitment"},
			{"CCTOTAL", "Total"},
			{"CCRCOMD", "Revised_Commitment_Date"},
			{"CCRCOMT", "Revised_Commitment_Time"},
			{"CCNIAMT", "Not_Issued_Amount"},
			{"CCPAMT", "Pending_Amount"},
			{"CCAAMT", "Approved_Amount"},
			{"CCPSTAT", "Prev_Approved_Status"},
			{"CCASTAT", "Actual_Status"},
			{"CCOSTP", "Operator_Stamp"},
			{"CCRWID", "Row_ID"},
			{"CCRWVR", "Row_Version"}
        };

        /// <summary>
        /// The delegate is stored as given and is only called later, from SetField, when an amount
        /// column is set.
        /// </summary>
        public PJDCommitmentChangeOrderDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
			_getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards the call only when the object implements INotifyLoadData; for any other object,
        /// null included, it does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyable = dataObject as INotifyLoadData;
            if (notifyable != null)
            {
                notifyable.BeginLoadData();
            }
        }

        /// <summary>
        /// The counterpart of BeginLoadData, with the same no-op for objects that don't implement
        /// INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var notifyable = dataObject as INotifyLoadData;
            if (notifyable != null)
            {
                notifyable.EndLoadData();
            }
        }

        /// <summary>
        /// Lists every column SetField and GetField handle, including the two stamp columns that
        /// both map onto DateTimeStamp. A new list is built on each call, so callers may change it
        /// freely.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "CCID",
			    "CCJOB",
			    "CCJOBID",
			    "CCCIND",
			    "CCC",
			    "CCCVEND",
			    "CCDESC",
			    "CCNUM",
			    "CCSORTN",
			    "CCDATE",
			    "CCSCHIM",
			    "CCRCDAT",
			    "CCSCOPE",
			    "CCSDATE",
			    "CCMTEXT",
			    "CCSTAT",
			    "CCREACT",
			    "CCRCOMM",
			    "CCTOTAL",
			    "CCRCOMD",
			    "CCRCOMT",
			    "CCNIAMT",
			    "CCPAMT",
			    "CCAAMT",
			    "CCPSTAT",
			    "CCASTAT",
			    "CCOSTP",
			    "CCDSTP",
			    "CCTSTP",
			    "CCRWID",
			    "CCRWVR"
            };
        }

        /// <summary>
        /// Returns the columns of the key with the given number, in order. For example, key 66
        /// gives CCJOB then CCSORTN.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var key = new List<string>();
            switch (keyNum)
            {
				case 0:
					key.Add("CCID");
                    break;
				case 65:
					key.Add("CCC");
					key.Add("CCSORTN");
					key.Add("CCID");
                    break;
				case 66:
					key.Add("CCJOB");
					key.Add("CCSORTN");
                    break;
				case 75:
					key.Add("CCC");
					key.Add("CCNUM");
					key.Add("CCID");
                    break;
				case 103:
					key.Add("CCRWID");
					break;
				case 104:
					key.Add("CCRWVR");
					break;
				// Any key number not listed above throws NotImplementedException, so callers must
				// ask only for the numbers handled here.
				default:
                    throw new NotImplementedException();
            }
            return key;
        }

        /// <summary>
        /// Sets nothing when the object is not a PJDCommitmentChangeOrder or the column name is
        /// unknown. The direct casts below need the value boxed as exactly the target type, so a
        /// boxed float in a double column throws InvalidCastException. Only the date and time
        /// columns accept DBNull.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entity = dataObject as PJDCommitmentChangeOrder;
	        // Filled in only by the amount cases, which look up the precision for their own column
	        // each time.
	        int decimalPlaces = 0;

            if (entity != null)
    		{
	            switch (fieldName)
    		    {
					case "CCID":
							entity.Commitment_CO_Index = (double)value;
    						break;
					case "CCJOB":
							entity.Job_Index = (double)value;
    						break;
					case "CCJOBID":
							entity.Job = (string)value;
    						break;
					case "CCCIND":
							entity.Commitment_Index = (double)value;
    						break;
					case "CCC":
							entity.Commitment = (string)value;
    						break;
					case "CCCVEND":
							entity.Vendor = (string)value;
    						break;
					case "CCDESC":
							entity.Description = (string)value;
    						break;
					case "CCNUM":
							entity.Number = (string)value;
    						break;
					case "CCSORTN":
							entity.Number_Sort_Key = (string)value;
    						break;
					// A DBNull from the data source becomes an empty DateTime?, while null or a
					// boxed DateTime goes through the cast unchanged. The same pattern repeats for
					// each nullable date and time column below.
					case "CCDATE":
                            if (value is DBNull)
                            {
                                entity.Date = default(DateTime?);
                            }
                            else
                            {
							    entity.Date = (DateTime?)value;
                            }
    						break;
					case "CCSCHIM":
							entity.Schedule_Impact = (string)value;
    						break;
					case "CCRCDAT":
                            if (value is DBNull)
                            {
                                entity.Revised_Completion_Date = default(DateTime?);
                            }
                            else
                            {
							    entity.Revised_Completion_Date = (DateTime?)value;
                            }
    						break;
					case "CCSCOPE":
							entity.Scope = (string)value;
    						break;
					case "CCSDATE":
                            if (value is DBNull)
                            {
                                entity.Signed_Date = default(DateTime?);
                            }
                            else
                            {
							    entity.Signed_Date = (DateTime?)value;
                            }
    						break;
					case "CCMTEXT":
							entity.CCO_Misc_Text = (string)value;
    						break;
					case "CCSTAT":
							entity.Status = (short)value;
    						break;
					case "CCREACT":
							entity.Release_to_Accounting = (bool)value;
    						break;
					case "CCRCOMM":
							entity.Revise_Commitment = (bool)value;
    						break;
					case "CCTOTAL":
						    // ReverseFieldMappings turns CCTOTAL into Total, and the delegate
						    // gives that property's decimal places. If it reports 2, a stored
						    // 12.3456 is kept as 12.35. The three amount columns below follow the
						    // same steps.
						    decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						    entity.Total = AcctgMath.Round((double)value, decimalPlaces);
    						break;
					case "CCRCOMD":
                            if (value is DBNull)
                            {
                                entity.Revised_Commitment_Date = default(DateTime?);
                            }
                            else
                            {
							    entity.Revised_Commitment_Date = (DateTime?)value;
                            }
    						break;
					case "CCRCOMT":
                            if (value is DBNull)
                            {
                                entity.Revised_Commitment_Time = default(DateTime?);
                            }
                            else
                            {
							    entity.Revised_Commitment_Time = (DateTime?)value;
                            }
    						break;
					case "CCNIAMT":
						    decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						    entity.Not_Issued_Amount = AcctgMath.Round((double)value, decimalPlaces);
    						break;
					case "CCPAMT":
						    decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						    entity.Pending_Amount = AcctgMath.Round((double)value, decimalPlaces);
    						break;
					case "CCAAMT":
						    decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						    entity.Approved_Amount = AcctgMath.Round((double)value, decimalPlaces);
    						break;
					case "CCPSTAT":
							entity.Prev_Approved_Status = (short)value;
    						break;
					case "CCASTAT":
							entity.Actual_Status = (short)value;
    						break;
					case "CCOSTP":
							entity.Operator_Stamp = (string)value;
    						break;
					// Replaces only the date part of DateTimeStamp and keeps its current hour,
					// minute and second. With a time of 14:05:09 already on the stamp, the new
					// date ends up at 14:05:09. Any fraction of a second is lost.
					case "CCDSTP":
							var dateTimeStampDSTP = (DateTime)value;
							entity.DateTimeStamp = new DateTime(dateTimeStampDSTP.Year, dateTimeStampDSTP.Month, dateTimeStampDSTP.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
    						break;
					// Replaces only the time part and keeps the current date, so CCDSTP and CCTSTP
					// can be set in either order and together give the full stamp.
					case "CCTSTP":
							var dateTimeStampTSTP = (DateTime)value;
							entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, dateTimeStampTSTP.Hour, dateTimeStampTSTP.Minute, dateTimeStampTSTP.Second);
    						break;
					case "CCRWID":
							entity.Row_ID = (string)value;
    						break;
					case "CCRWVR":
							entity.Row_Version = (string)value;
    						break;
				}
		    }
        }

        /// <summary>
        /// Returns null when the object is not a PJDCommitmentChangeOrder or the column is unknown.
        /// Value-type properties come back boxed, and an empty nullable date comes back as null
        /// rather than DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var entity = dataObject as PJDCommitmentChangeOrder;
            object value = null;
            if (entity != null)
            {
    		    switch (fieldName)
    		    {
					case "CCID":
                        value = entity.Commitment_CO_Index;
    					break;
					case "CCJOB":
                        value = entity.Job_Index;
    					break;
					case "CCJOBID":
                        value = entity.Job;
    					break;
					case "CCCIND":
                        value = entity.Commitment_Index;
    					break;
					case "CCC":
                        value = entity.Commitment;
    					break;
					case "CCCVEND":
                        value = entity.Vendor;
    					break;
					case "CCDESC":
                        value = entity.Description;
    					break;
					case "CCNUM":
                        value = entity.Number;
    					break;
					case "CCSORTN":
                        value = entity.Number_Sort_Key;
    					break;
					case "CCDATE":
                        value = entity.Date;
    					break;
					case "CCSCHIM":
                        value = entity.Schedule_Impact;
    					break;
					case "CCRCDAT":
                        value = entity.Revised_Completion_Date;
    					break;
					case "CCSCOPE":
                        value = entity.Scope;
    					break;
					case "CCSDATE":
                        value = entity.Signed_Date;
    					break;
					case "CCMTEXT":
                        value = entity.CCO_Misc_Text;
    					break;
					case "CCSTAT":
                        value = entity.Status;
    					break;
					case "CCREACT":
                        value = entity.Release_to_Accounting;
    					break;
					case "CCRCOMM":
                        value = entity.Revise_Commitment;
    					break;
					case "CCTOTAL":
                        value = entity.Total;
    					break;
					case "CCRCOMD":
                        value = entity.Revised_Commitment_Date;
    					break;
					case "CCRCOMT":
                        value = entity.Revised_Commitment_Time;
    					break;
					case "CCNIAMT":
                        value = entity.Not_Issued_Amount;
    					break;
					case "CCPAMT":
                        value = entity.Pending_Amount;
    					break;
					case "CCAAMT":
                        value = entity.Approved_Amount;
    					break;
					case "CCPSTAT":
                        value = entity.Prev_Approved_Status;
    					break;
					case "CCASTAT":
                        value = entity.Actual_Status;
    					break;
					case "CCOSTP":
                        value = entity.Operator_Stamp;
    					break;
					// Both stamp columns return the whole DateTimeStamp, date and time together.
					// Unlike SetField, the value is not split into its date or time part.
					case "CCDSTP":
                        value = entity.DateTimeStamp;
    					break;
					case "CCTSTP":
                        value = entity.DateTimeStamp;
    					break;
					case "CCRWID":
                        value = entity.Row_ID;
    					break;
					case "CCRWVR":
                        value = entity.Row_Version;
					    break;
					default:
						break;
    		    }
        	}

        	return value;
		}

		/// <summary>
		/// Only a null property name throws. A name with no entry in FieldMappings returns null
		/// instead of throwing.
		/// </summary>
		public string GetFieldMapping(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}
			string fieldMapping;
			// The result of TryGetValue is ignored on purpose, because on a miss the out value is
			// null, and that null is returned.
			FieldMappings.TryGetValue(propertyName, out fieldMapping);
			return fieldMapping;
		}
    }
}
