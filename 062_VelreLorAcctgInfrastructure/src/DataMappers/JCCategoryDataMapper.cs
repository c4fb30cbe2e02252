/*
 * Copies a JCCategory entity to and from named columns of a record store through the IDataMapper
 * contract. GetFields lists the column names to fetch, and GetKeyFields names the columns that
 * make up key 0. SetField and GetField move one column at a time by switching on the column name,
 * so the three lists of names must stay in step. BeginLoadData and EndLoadData bracket a load and
 * pass the signal on only to objects that implement INotifyLoadData. The mapper keeps no state of
 * its own; everything is read from or written to the object passed in.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	/// <summary>
	/// Data mapper for JCCategory.
	/// </summary>
	public class JCCategoryDataMapper : IDataMapper
	{
		#region IDataMapper Members

		/// <summary>
		/// Called at the start of loading data from the mapper into the dataObject.
		/// </summary>
		/// <param name="dataObject">The object that is being loaded.</param>
		public void BeginLoadData(object dataObject)
		{
			// The 'as' cast yields null instead of throwing when the object does not implement
			// INotifyLoadData, so any object can be loaded and only opted-in objects get the
			// notification.
			INotifyLoadData bind = dataObject as INotifyLoadData;
			if (bind != null)
			{
				// Tells the object that a series of SetField calls is about to start; EndLoadData
				// below sends the matching signal when the series ends.
				bind.BeginLoadData();
			}
		}

		/// <summary>
		/// Called at the end of loading data from the mapper into the dataObject.
		/// </summary>
		/// <param name="dataObject">The object that was loaded.</param>
		public void EndLoadData(object dataObject)
		{
			// Same optional-interface check as in BeginLoadData; objects without INotifyLoadData
			// are passed over silently.
			INotifyLoadData bind = dataObject as INotifyLoadData;
			if (bind != null)
			{
				bind.EndLoadData();
			}
		}

		/// <summary>
		/// Gets the field names for the underlying data store that need to be retrieved.
		/// </summary>
		/// <returns>An Enumeration of field names.</returns>
		public IEnumerable<string> GetFields()
		{
			// A new list is built on each call, so a caller can change the result without
			// affecting later calls. Each name here has a matching case in SetField and GetField.
			// A name added here without those cases is ignored by SetField and read back as null
			// by GetField.
			return new List<string>()
						 {
							 "CJOB",
							 "CEXTRA",
							 "CPHASE",
							 "CAT",
							 "CDESC",
							 "CSTATUS",
							 "CESTSD",
							 "CESTCD",
							 "CREVSD",
							 "CREVCD",
							 "CACTSD",
							 "CACTCD",
							 "CLCUPD",
							 "CCTYPE",
							 "CUDESC",
							 "CCSTACC",
							 "CTAXEX",
							 "CBTOUT",
							 "COEST",
							 "CPESTC",
							 "CAESTC",
							 "CTEST",
							 "COUEST",
							 "CPUESTC",
							 "CAUESTC",
							 "CTUEST",
							 "COCOM",
							 "CPCOMC",
							 "CACOMC",
							 "CRVCOM",
							 "CCOMI",
							 "CJTDC",
							 "CYTDC",
							 "CQTDC",
							 "CMTDC",
							 "CLMC",
							 "CNMC",
							 "CPTDC",
							 "CLPC",
							 "CJTDCT",
							 "CYTDCT",
							 "CQTDCT",
							 "CMTDCT",
							 "CLMCT",
							 "CNMCT",
							 "CPTDCT",
							 "CLPCT",
							 "CJTDU",
							 "CYTDU",
							 "CQTDU",
							 "CMTDU",
							 "CLMU",
							 "CNMU",
							 "CPTDU",
							 "CLPU",
							 "CJTDDP",
							 "CYTDDP",
							 "CQTDDP",
							 "CMTDDP",
							 "CLMDP",
							 "CNMDP",
							 "CPTDDP",
							 "CLPDP",
							 "CJTDDPT",
							 "CYTDDPT",
							 "CQTDDPT",
							 "CMTDDPT",
							 "CLMDPT",
							 "CNMDPT",
							 "CPTDDPT",
							 "CLPDPT",
							 "CPCTCP",
							 "CDPCTCP",
							 "CPPCTCP",
							 "CFAMT1",
							 "CFAMT2",
							 "CFAMT3",
							 "CFAMT4",
							 "CFRMT1",
							 "CFRMT2",
							 "CFRMT3",
							 "CFRMT4",
							 "CFRMT5",
							 "CFRMT6",
							 "COSTAMP",
							 "CDSTAMP",
							 "CTSTAMP"
						 };
		}

		/// <summary>
		/// Returns the primary key fields for the underlying data store for the specified keyNum.
		/// </summary>
		/// <param name="keyNum">The number of the key to retrieve.</param>
		/// <returns>An Enumeration of field names.</returns>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
			// Holds the key columns in order: job, extra, CPHASE (which maps to CostCode), then
			// category.
			var keyFields = new List<string>();

			// Only key number 0 is defined. Any other number, including negative ones, throws
			// NotImplementedException before a list is returned.
			if (keyNum == 0)
			{
				keyFields.Add("CJOB");
				keyFields.Add("CEXTRA");
				keyFields.Add("CPHASE");
				keyFields.Add("CAT");
			}
			else
			{
				throw new NotImplementedException();
			}
			
			// The same four names also appear in GetFields, so a key lookup never asks for a
			// column the mapper cannot set.
			return keyFields;
		}

		/// <summary>
		/// Sets the specified value on the data object for the specified field.
		/// </summary>
		/// <param name="dataObject">The object to set the value on.</param>
		/// <param name="fieldName">The field name for the underlying data store field.</param>
		/// <param name="value">The value for that field.</param>
		public void SetField(object dataObject, string fieldName, object value)
		{
			// If dataObject is null or not a JCCategory, nothing is set and no error is raised.
			// Field names with no matching case also fall through the switch without effect,
			// because there is no default branch.
			var jcCategory = dataObject as JCCategory;
			if (jcCategory != null)
			{
				// Set the field value on the object based on the field name.
				switch (fieldName)
				{
					case "CJOB":
						// String columns use a reference cast, so null is accepted. A DBNull or
						// any non-string value throws InvalidCastException.
						jcCategory.Job = (string)value;
						break;
					case "CEXTRA":
						jcCategory.Extra = (string)value;
						break;
					case "CPHASE":
						jcCategory.CostCode = (string)value;
						break;
					case "CAT":
						jcCategory.Category = (string)value;
						break;
					case "CDESC":
						jcCategory.Description = (string)value;
						break;
					case "CSTATUS":
						// This is an unboxing cast, so the value must be a boxed short exactly. A
						// boxed int such as 1 throws InvalidCastException even though it would fit
						// in a short.
						jcCategory.Status = (short)value;
						break;
					case "CESTSD":
						// Nullable date columns test for DBNull first, because casting
						// DBNull.Value to DateTime? throws. A DBNull becomes null, a plain null
						// also ends up as null, and a boxed DateTime is stored as is. The same
						// pattern repeats for each date column below.
						if (value is DBNull)
						{
							jcCategory.EstimatedStartDate = null;
						}
						else
						{
							jcCategory.EstimatedStartDate = (DateTime?)value;
						}
						break;
					case "CESTCD":
						if (value is DBNull)
						{
							jcCategory.EstimatedCompletionDate = null;
						}
						else
						{
							jcCategory.EstimatedCompletionDate = (DateTime?)value;
						}
						break;
					case "CREVSD":
						if (value is DBNull)
						{
							jcCategory.RevisedStartDate = null;
						}
						else
						{
							jcCategory.RevisedStartDate = (DateTime?)value;
						}
						break;
					case "CREVCD":
						if (value is DBNull)
						{
							jcCategory.RevisedCompletionDate = null;
						}
						else
						{
							jcCategory.RevisedCompletionDate = (DateTime?)value;
						}
						break;
					case "CACTSD":
						if (value is DBNull)
						{
							jcCategory.ActualStartDate = null;
						}
						else
						{
							jcCategory.ActualStartDate = (DateTime?)value;
						}
						break;
					case "CACTCD":
						if (value is DBNull)
						{
							jcCategory.ActualCompletionDate = null;
						}
						else
						{
							jcCategory.ActualCompletionDate = (DateTime?)value;
						}
						break;
					case "CLCUPD":
						if (value is DBNull)
						{
							jcCategory.LastCostUpdate = null;
						}
						else
						{
							jcCategory.LastCostUpdate = (DateTime?)value;
						}
						break;
					case "CCTYPE":
						// Also unboxed from short, so it has the same exact-type rule as CSTATUS.
						jcCategory.AccumulateAs = (short)value;
						break;
					case "CUDESC":
						jcCategory.CostUnitDescription = (string)value;
						break;
					case "CCSTACC":
						jcCategory.CostAccount = (string)value;
						break;
					case "CTAXEX":
						jcCategory.ExemptStatus = (string)value;
						break;
					case "CBTOUT":
						// Unboxed to bool. A boxed integer flag such as 0 or 1 throws instead of
						// being converted.
						jcCategory.BoughtOut = (bool)value;
						break;
					case "COEST":
						// Every numeric amount from here on is unboxed as double. A boxed decimal,
						// float or int throws InvalidCastException, and a DBNull in any of these
						// columns throws as well, since only the date columns check for it.
						jcCategory.OriginalEstimate = (double)value;
						break;
					case "CPESTC":
						jcCategory.PendingEstimateChanges = (double)value;
						break;
					case "CAESTC":
						jcCategory.ApprovedEstimateChanges = (double)value;
						break;
					case "CTEST":
						jcCategory.TotalEstimate = (double)value;
						break;
					case "COUEST":
						jcCategory.OriginalEstimateUnits = (double)value;
						break;
					case "CPUESTC":
						jcCategory.PendingEstUnitChanges = (double)value;
						break;
					case "CAUESTC":
						jcCategory.ApprovedEstUnitChanges = (double)value;
						break;
					case "CTUEST":
						jcCategory.TotalEstimateUnits = (double)value;
						break;
					case "COCOM":
						jcCategory.OriginalCommitment = (double)value;
						break;
					case "CPCOMC":
						jcCategory.PendingCommitmentChangs = (double)value;
						break;
					case "CACOMC":
						jcCategory.ApprovedCommitmentChngs = (double)value;
						break;
					case "CRVCOM":
						jcCategory.RevisedCommitment = (double)value;
						break;
					case "CCOMI":
						jcCategory.CommitmentInvoiced = (double)value;
						break;
					case "CJTDC":
						jcCategory.JTDCost = (double)value;
						break;
					case "CYTDC":
						jcCategory.YTDCost = (double)value;
						break;
					case "CQTDC":
						jcCategory.QTDCost = (double)value;
						break;
					case "CMTDC":
						jcCategory.MTDCost = (double)value;
						break;
					case "CLMC":
						jcCategory.LMCost = (double)value;
						break;
					case "CNMC":
						jcCategory.NMCost = (double)value;
						break;
					case "CPTDC":
						// The CPTD and CLP columns map to the WTD and LW properties, here and in
						// GetField alike. Keep each column–property pair the same in both switches
						// so that a value read back returns to the same column.
						jcCategory.WTDCost = (double)value;
						break;
					case "CLPC":
						jcCategory.LWCost = (double)value;
						break;
					case "CJTDCT":
						jcCategory.TaxonJTDCost = (double)value;
						break;
					case "CYTDCT":
						jcCategory.TaxonYTDCost = (double)value;
						break;
					case "CQTDCT":
						jcCategory.TaxonQTDCost = (double)value;
						break;
					case "CMTDCT":
						jcCategory.TaxonMTDCost = (double)value;
						break;
					case "CLMCT":
						jcCategory.TaxonLMCost = (double)value;
						break;
					case "CNMCT":
						jcCategory.TaxonNMCost = (double)value;
						break;
					case "CPTDCT":
						jcCategory.TaxonWTDCost = (double)value;
						break;
					case "CLPCT":
						jcCategory.TaxonLWCost = (double)value;
						break;
					case "CJTDU":
						jcCategory.JTDUnits = (double)value;
						break;
					case "CYTDU":
						jcCategory.YTDUnits = (double)value;
						break;
					case "CQTDU":
						jcCategory.QTDUnits = (double)value;
						break;
					case "CMTDU":
						jcCategory.MTDUnits = (double)value;
						break;
					case "CLMU":
						jcCategory.LMUnits = (double)value;
						break;
					case "CNMU":
						jcCategory.NMUnits = (double)value;
						break;
					case "CPTDU":
						jcCategory.WTDUnits = (double)value;
						break;
					case "CLPU":
						jcCategory.LWUnits = (double)value;
						break;
					case "CJTDDP":
						jcCategory.JTDDollarsPaid = (double)value;
						break;
					case "CYTDDP":
						jcCategory.YTDDollarsPaid = (double)value;
						break;
					case "CQTDDP":
						jcCategory.QTDDollarsPaid = (double)value;
						break;
					case "CMTDDP":
						jcCategory.MTDDollarsPaid = (double)value;
						break;
					case "CLMDP":
						jcCategory.LMDollarsPaid = (double)value;
						break;
					case "CNMDP":
						jcCategory.NMDollarsPaid = (double)value;
						break;
					case "CPTDDP":
						jcCategory.WTDDollarsPaid = (double)value;
						break;
					case "CLPDP":
						jcCategory.LWDollarsPaid = (double)value;
						break;
					case "CJTDDPT":
						jcCategory.TaxonJTDDollarsPaid = (double)value;
						break;
					case "CYTDDPT":
						jcCategory.TaxonYTDDollarsPaid = (double)value;
						break;
					case "CQTDDPT":
						jcCategory.TaxonQTDDollarsPaid = (double)value;
						break;
					case "CMTDDPT":
						jcCategory.TaxonMTDDollarsPaid = (double)value;
						break;
					case "CLMDPT":
						jcCategory.TaxonLMDollarsPaid = (double)value;
						break;
					case "CNMDPT":
						jcCategory.TaxonNMDollarsPaid = (double)value;
						break;
					case "CPTDDPT":
						jcCategory.TaxonWTDDollarsPd = (double)value;
						break;
					case "CLPDPT":
						jcCategory.TaxonLWDollarsPaid = (double)value;
						break;
					case "CPCTCP":
						jcCategory.PercentComplete = (double)value;
						break;
					case "CDPCTCP":
						// This is the one nullable date column after the date block above, and it
						// uses the same DBNull-to-null handling.
						if (value is DBNull)
						{
							jcCategory.DatePctCompleteEntered = null;
						}
						else
						{
							jcCategory.DatePctCompleteEntered = (DateTime?)value;
						}
						break;
					case "CPPCTCP":
						jcCategory.PreviousPercentComplete = (double)value;
						break;
					case "CFAMT1":
						jcCategory.MscCatAmt1 = (double)value;
						break;
					case "CFAMT2":
						jcCategory.MscCatAmt2 = (double)value;
						break;
					case "CFAMT3":
						jcCategory.MscCatAmt3 = (double)value;
						break;
					case "CFAMT4":
						jcCategory.MscCatAmt4 = (double)value;
						break;
					case "CFRMT1":
						jcCategory.CustomTotal1Total = (double)value;
						break;
					case "CFRMT2":
						jcCategory.CustomTotal2Total = (double)value;
						break;
					case "CFRMT3":
						jcCategory.CustomTotal3Total = (double)value;
						break;
					case "CFRMT4":
						jcCategory.CustomTotal4Total = (double)value;
						break;
					case "CFRMT5":
						jcCategory.CustomTotal5Total = (double)value;
						break;
					case "CFRMT6":
						jcCategory.CustomTotal6Total = (double)value;
						break;
					case "COSTAMP":
						jcCategory.OperatorStamp = (string)value;
						break;
					case "CDSTAMP":
						{
							// The store keeps date and time in two columns that both feed one
							// DateTimeStamp property. This case takes only the year, month and day
							// from the value and keeps the hour, minute and second already held.
							// For example, a stored time of 10:30:15 plus a value on day D gives
							// day D at 10:30:15. Sub-second parts are dropped, and a DBNull value
							// throws on the cast.
							DateTime dt = (DateTime)value;
							jcCategory.DateTimeStamp = new DateTime(dt.Year, dt.Month, dt.Day,
								jcCategory.DateTimeStamp.Hour, jcCategory.DateTimeStamp.Minute, jcCategory.DateTimeStamp.Second);
							break;
						}
					case "CTSTAMP":
						{
							// The counterpart of CDSTAMP: this takes only the hour, minute and
							// second and keeps the date already held. Because each case keeps the
							// other's part, the two columns can be applied in either order. If
							// CDSTAMP never arrives, the date stays at whatever DateTimeStamp held
							// before, such as DateTime's default date.
							DateTime dt = (DateTime)value;
							jcCategory.DateTimeStamp = new DateTime(jcCategory.DateTimeStamp.Year, jcCategory.DateTimeStamp.Month, jcCategory.DateTimeStamp.Day,
								dt.Hour, dt.Minute, dt.Second);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Gets the value for the specified field on the data object for the specified field.
		/// </summary>
		/// <param name="dataObject">The object to get the value from.</param>
		/// <param name="fieldName">The field name for the underlying data store field.</param>
		/// <returns>The value for that field.</returns>
		public object GetField(object dataObject, string fieldName)
		{
			// Returns null when dataObject is null, not a JCCategory, or the field name has no
			// case below. The caller cannot tell these cases apart from a string property that is
			// itself null.
			var jcCategory = dataObject as JCCategory;
			object outVal = null;
			if (jcCategory != null)
			{
				// Read the field value from the object based on the field name.
				switch (fieldName)
				{
					case "CJOB":
						 // String properties are returned as they are, so a null stays null rather
						 // than becoming DBNull.
						 outVal = jcCategory.Job;
						break;
					case "CEXTRA":
						 outVal = jcCategory.Extra;
						break;
					case "CPHASE":
						 outVal = jcCategory.CostCode;
						break;
					case "CAT":
						 outVal = jcCategory.Category;
						break;
					case "CDESC":
						 outVal = jcCategory.Description;
						break;
					case "CSTATUS":
						 // Value-type properties such as this short are boxed into the object
						 // result, so the caller gets the same type that SetField expects back.
						 outVal = jcCategory.Status;
						break;
					case "CESTSD":
						 // A nullable date with no value comes back as plain null, not
						 // DBNull.Value. One with a value comes back as a boxed DateTime, because
						 // boxing a Nullable<DateTime> boxes its inner value.
						 outVal = jcCategory.EstimatedStartDate;
						break;
					case "CESTCD":
						 outVal = jcCategory.EstimatedCompletionDate;
						break;
					case "CREVSD":
						 outVal = jcCategory.RevisedStartDate;
						break;
					case "CREVCD":
						 outVal = jcCategory.RevisedCompletionDate;
						break;
					case "CACTSD":
						 outVal = jcCategory.ActualStartDate;
						break;
					case "CACTCD":
						 outVal = jcCategory.ActualCompletionDate;
						break;
					case "CLCUPD":
						 outVal = jcCategory.LastCostUpdate;
						break;
					case "CCTYPE":
						 outVal = jcCategory.AccumulateAs;
						break;
					case "CUDESC":
						 outVal = jcCategory.CostUnitDescription;
						break;
					case "CCSTACC":
						 outVal = jcCategory.CostAccount;
						break;
					case "CTAXEX":
						 outVal = jcCategory.ExemptStatus;
						break;
					case "CBTOUT":
						 // Boxed as bool, to match the unboxing cast used by SetField for this
						 // column.
						 outVal = jcCategory.BoughtOut;
						break;
					case "COEST":
						 // Each amount from here down comes back as a boxed double, the only type
						 // SetField accepts for these columns.
						 outVal = jcCategory.OriginalEstimate;
						break;
					case "CPESTC":
						 outVal = jcCategory.PendingEstimateChanges;
						break;
					case "CAESTC":
						 outVal = jcCategory.ApprovedEstimateChanges;
						break;
					case "CTEST":
						 outVal = jcCategory.TotalEstimate;
						break;
					case "COUEST":
						 outVal = jcCategory.OriginalEstimateUnits;
						break;
					case "CPUESTC":
						 outVal = jcCategory.PendingEstUnitChanges;
						break;
					case "CAUESTC":
						 outVal = jcCategory.ApprovedEstUnitChanges;
						break;
					case "CTUEST":
						 outVal = jcCategory.TotalEstimateUnits;
						break;
					case "COCOM":
						 outVal = jcCategory.OriginalCommitment;
						break;
					case "CPCOMC":
						 outVal = jcCategory.PendingCommitmentChangs;
						break;
					case "CACOMC":
						 outVal = jcCategory.ApprovedCommitmentChngs;
						break;
					case "CRVCOM":
						 outVal = jcCategory.RevisedCommitment;
						break;
					case "CCOMI":
						 outVal = jcCategory.CommitmentInvoiced;
						break;
					case "CJTDC":
						 outVal = jcCategory.JTDCost;
						break;
					case "CYTDC":
						 outVal = jcCategory.YTDCost;
						break;
					case "CQTDC":
						 outVal = jcCategory.QTDCost;
						break;
					case "CMTDC":
						 outVal = jcCategory.MTDCost;
						break;
					case "CLMC":
						 outVal = jcCategory.LMCost;
						break;
					case "CNMC":
						 outVal = jcCategory.NMCost;
						break;
					case "CPTDC":
						 // Reads the WTD and LW properties for the CPTD and CLP columns, mirroring
						 // the mapping SetField uses.
						 outVal = jcCategory.WTDCost;
						break;
					case "CLPC":
						 outVal = jcCategory.LWCost;
						break;
					case "CJTDCT":
						 outVal = jcCategory.TaxonJTDCost;
						break;
					case "CYTDCT":
						 outVal = jcCategory.TaxonYTDCost;
						break;
					case "CQTDCT":
						 outVal = jcCategory.TaxonQTDCost;
						break;
					case "CMTDCT":
						 outVal = jcCategory.TaxonMTDCost;
						break;
					case "CLMCT":
						 outVal = jcCategory.TaxonLMCost;
						break;
					case "CNMCT":
						 outVal = jcCategory.TaxonNMCost;
						break;
					case "CPTDCT":
						 outVal = jcCategory.TaxonWTDCost;
						break;
					case "CLPCT":
						 outVal = jcCategory.TaxonLWCost;
						break;
					case "CJTDU":
						 outVal = jcCategory.JTDUnits;
						break;
					case "CYTDU":
						 outVal = jcCategory.YTDUnits;
						break;
					case "CQTDU":
						 outVal = jcCategory.QTDUnits;
						break;
					case "CMTDU":
						 outVal = jcCategory.MTDUnits;
						break;
					case "CLMU":
						 outVal = jcCategory.LMUnits;
						break;
					case "CNMU":
						 outVal = jcCategory.NMUnits;
						break;
					case "CPTDU":
						 outVal = jcCategory.WTDUnits;
						break;
					case "CLPU":
						 outVal = jcCategory.LWUnits;
						break;
					case "CJTDDP":
						 outVal = jcCategory.JTDDollarsPaid;
						break;
					case "CYTDDP":
						 outVal = jcCategory.YTDDollarsPaid;
						break;
					case "CQTDDP":
						 outVal = jcCategory.QTDDollarsPaid;
						break;
					case "CMTDDP":
						 outVal = jcCategory.MTDDollarsPaid;
						break;
					case "CLMDP":
						 outVal = jcCategory.LMDollarsPaid;
						break;
					case "CNMDP":
						 outVal = jcCategory.NMDollarsPaid;
						break;
					case "CPTDDP":
						 outVal = jcCategory.WTDDollarsPaid;
						break;
					case "CLPDP":
						 outVal = jcCategory.LWDollarsPaid;
						break;
					case "CJTDDPT":
						 outVal = jcCategory.TaxonJTDDollarsPaid;
						break;
					case "CYTDDPT":
						 outVal = jcCategory.TaxonYTDDollarsPaid;
						break;
					case "CQTDDPT":
						 outVal = jcCategory.TaxonQTDDollarsPaid;
						break;
					case "CMTDDPT":
						 outVal = jcCategory.TaxonMTDDollarsPaid;
						break;
					case "CLMDPT":
						 outVal = jcCategory.TaxonLMDollarsPaid;
						break;
					case "CNMDPT":
						 outVal = jcCategory.TaxonNMDollarsPaid;
						break;
					case "CPTDDPT":
						 outVal = jcCategory.TaxonWTDDollarsPd;
						break;
					case "CLPDPT":
						 outVal = jcCategory.TaxonLWDollarsPaid;
						break;
					case "CPCTCP":
						 outVal = jcCategory.PercentComplete;
						break;
					case "CDPCTCP":
						 // Follows the nullable-date rule above: null when no date was entered,
						 // otherwise a boxed DateTime.
						 outVal = jcCategory.DatePctCompleteEntered;
						break;
					case "CPPCTCP":
						 outVal = jcCategory.PreviousPercentComplete;
						break;
					case "CFAMT1":
						 outVal = jcCategory.MscCatAmt1;
						break;
					case "CFAMT2":
						 outVal = jcCategory.MscCatAmt2;
						break;
					case "CFAMT3":
						 outVal = jcCategory.MscCatAmt3;
						break;
					case "CFAMT4":
						 outVal = jcCategory.MscCatAmt4;
						break;
					case "CFRMT1":
						 outVal = jcCategory.CustomTotal1Total;
						break;
					case "CFRMT2":
						 outVal = jcCategory.CustomTotal2Total;
						break;
					case "CFRMT3":
						 outVal = jcCategory.CustomTotal3Total;
						break;
					case "CFRMT4":
						 outVal = jcCategory.CustomTotal4Total;
						break;
					case "CFRMT5":
						 outVal = jcCategory.CustomTotal5Total;
						break;
					case "CFRMT6":
						 outVal = jcCategory.CustomTotal6Total;
						break;
					case "COSTAMP":
						 outVal = jcCategory.OperatorStamp;
						break;
					case "CDSTAMP":
						 // Both stamp columns return the whole DateTimeStamp with date and time
						 // together; this method does not split it into separate date and time
						 // parts.
						 outVal = jcCategory.DateTimeStamp;
						 break;
					case "CTSTAMP":
						 // The CTSTAMP result therefore also carries the date, just as the CDSTAMP
						 // result carries the time of day.
						 outVal = jcCategory.DateTimeStamp;
						 break;
				}
			}

			// outVal keeps its starting null unless one of the cases above set it.
			return outVal;
		}

		#endregion
	}
}
