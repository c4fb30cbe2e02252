using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Logging;
using Sage.Logging.Audit;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Audits setup screen changes, either through the keyed form or through the LogViewer form,
	/// which needs a LogType.
	/// </summary>
	public class AuditSetupRepository : IAuditSetupRepository
	{
		private readonly string _fileName;

		// Only needed if you use the LogViewer. Nullable to avoid breaking change on other screens.
		private readonly LogType? _logType;

		private readonly string _tableName;

		public AuditSetupRepository(string pervasiveTableName, string fileName, LogType? logType = null)
		{
			PervasiveTableName = pervasiveTableName;
			_logType = logType;
			// lastIndex is the position of the last underscore, so the table name keeps that
			// underscore; for example "JCM_MASTER_JOB" gives "_JOB". A name with no underscore
			// gives -1 and Substring throws.
			var lastIndex = pervasiveTableName.LastIndexOf("_");
			_tableName = pervasiveTableName?.Substring(lastIndex, pervasiveTableName.Length - lastIndex);
			_fileName = fileName;
		}

		public enum LogChangeType
		{
			Changed,
			Added,
			Deleted,
		}

		public string PervasiveTableName { get; set; }

		/// <summary>
		/// Audits additions to a setup screen
		/// </summary>
		/// <param name="keyFields">
		///     Just the fields specified in the 'Key Fields' section of the column layout.
		///     key is the pervasive field name, the value is the value of the field from the entity.
		/// </param>
		/// <param name="descriptionKeyFields">
		///     The description string of the key field and its pervasive field name key.
		///     key is the pervasive field name, the value is the description of the field.
		/// </param>
		/// <param name="objectNameKeyField">Pervasive field name for the field that best represents the value.</param>
		/// <param name="addedvalues">A tuple containing the field name and the new value.</param>
		public void AuditAdded(Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields, string objectNameKeyField, IList<Tuple<string, string>> addedvalues)
		{
			AuditChangesInternal(keyFields, descriptionKeyFields, objectNameKeyField, "added", addedvalues.Select(src => new Tuple<string, string, string>(src.Item1, null, src.Item2)).ToList());
		}

		public void AuditAddedForLogViewer(IList<Tuple<string, string>> keyFields, IList<Tuple<string, string>> addedvalues, string logMessage, string task)
		{
			AuditChangesInternalForLogViewer(keyFields, LogChangeType.Added, addedvalues.Select(src => new Tuple<string, string, string>(src.Item1, null, src.Item2)).ToList(), logMessage, task);
		}

		/// <summary>
		/// Audits changed (edits) to a setup screen
		/// </summary>
		/// <param name="keyFields">
		///     Just the fields specified in the 'Key Fields' section of the column layout.
		///     key is the pervasive field name, the value is the value of the field from the entity.
		/// </param>
		/// <param name="descriptionKeyFields">
		///     The description string of the key field and its pervasive field name key.
		///     key is the pervasive field name, the value is the description of the field.
		/// </param>
		/// <param name="objectNameKeyField">Pervasive field name for the field that best represents the value.</param>
		/// <param name="changedvalues">A tuple containing the field name, the original value, and the new value.</param>
		public void AuditChanged(Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields, string objectNameKeyField, IList<Tuple<string, string, string>> changedvalues)
		{
			AuditChangesInternal(keyFields, descriptionKeyFields, objectNameKeyField, "changed", changedvalues);
		}

		public void AuditChangedForLogViewer(IList<Tuple<string, string>> keyFields, IList<Tuple<string, string, string>> changedvalues, string logMessage, string task)
		{
			AuditChangesInternalForLogViewer(keyFields, LogChangeType.Changed, changedvalues, logMessage, task);
		}

		/// <summary>
		/// Audits deletions to a setup screen
		/// </summary>
		/// <param name="keyFields">
		///     Just the fields specified in the 'Key Fields' section of the column layout.
		///     key is the pervasive field name, the value is the value of the field from the entity.
		/// </param>
		/// <param name="descriptionKeyFields">
		///     The description string of the key field and its pervasive field name key.
		///     key is the pervasive field name, the value is the description of the field.
		/// </param>
		/// <param name="objectNameKeyField">Pervasive field name for the field that best represents the value.</param>
		/// <param name="deletedvalues">A tuple containing the field name and the original value.</param>
		public void AuditDeleted(Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields, string objectNameKeyField, IList<Tuple<string, string>> deletedvalues)
		{
			AuditChangesInternal(keyFields, descriptionKeyFields, objectNameKeyField, "deleted", deletedvalues.Select(src => new Tuple<string, string, string>(src.Item1, src.Item2, null)).ToList());
		}

		public void AuditDeletedForLogViewer(IList<Tuple<string, string>> keyFields, IList<Tuple<string, string>> deletedvalues, string logMessage, string task)
		{
			AuditChangesInternalForLogViewer(keyFields, LogChangeType.Deleted, deletedvalues.Select(src => new Tuple<string, string, string>(src.Item1, src.Item2, null)).ToList(), logMessage, task);
		}

		/// <summary>
		/// Maps the enum to the word used in log text; any other value returns null.
		/// </summary>
		public static string GetLogChangeTypeDescriptionFromEnum(LogChangeType logChangeType)
		{
			switch (logChangeType)
			{
				case LogChangeType.Added: return "added";
				case LogChangeType.Changed: return "changed";
				case LogChangeType.Deleted: return "deleted";
				default: return null;
			}
		}

		/// <summary>
		/// Gets a list of required field names for fields that cannot be empty based on the table name.
		///  This method only works for job costing setup screens: category, cost code, extra, job,
		///  and standard cost codes.
		///  If your screen isn't one of those, look below and make changes. If someone needs this to work
		///  for another setup screen, add the logic to this function.
		/// </summary>
		public List<string> GetRequiredFieldNames()
		{
			var requiredFieldNames = new List<string>();
			var fieldNames = new List<string>();
			// Table names are compared upper-cased; tables not listed get no required fields, so
			// the key field check passes.
			switch (PervasiveTableName.ToUpper())
			{
				case "JCM_MASTER_CATEGORY":
					{
						var categoryMapper = new JCJobCategoryDataMapper();
						fieldNames = categoryMapper.GetKeyFields(0).ToList();
						// CEXTRA is a key field for categories but may be empty, so it is not
						// required.
						fieldNames.Remove("CEXTRA");
						break;
					}

				case "JCM_MASTER_COST_CODE":
					{
						var costCodeMapper = new JCJobCostCodeDataMapper();
						fieldNames = costCodeMapper.GetKeyFields(0).ToList();
						// PEXTRA is a key field for cost codes but may be empty, so it is not
						// required.
						fieldNames.Remove("PEXTRA");
						break;
					}

				case "JCM_MASTER_EXTRA":
					{
						var extraMapper = new JCJobExtraDataMapper();
						fieldNames = extraMapper.GetKeyFields(0).ToList();
						break;
					}

				case "JCM_MASTER_JOB":
					{
						var jobMapper = new JobAllFieldsDataMapper();
						fieldNames = jobMapper.GetKeyFields(0).ToList();
						break;
					}

				case "JCM_MASTER_STANDARD_CATEGORY":
					{
						var extraMapper = new JCStandardCategoryDataMapper();
						fieldNames = extraMapper.GetKeyFields(0).ToList();
						break;
					}

				case "JCM_MASTER_STANDARD_COST_CODE":
					{
						var extraMapper = new JCStandardCostCodeDataMapper();
						fieldNames = extraMapper.GetKeyFields(0).ToList();
						break;
					}
			}

			foreach (var name in fieldNames)
			{
				requiredFieldNames.Add(name);
			}

			return requiredFieldNames;
		}

		private void AuditChangesInternal(Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields, string objectNameKeyField, string changeType, IList<Tuple<string, string, string>> changes)
		{
			// Any failed precondition skips the entry silently.
			if (MissingRequiredKeyFields(keyFields) || descriptionKeyFields == null || descriptionKeyFields.Count == 0 || string.IsNullOrEmpty(objectNameKeyField) || string.IsNullOrEmpty(changeType) || changes == null || changes.Count == 0 || string.IsNullOrEmpty(objectNameKeyField))
			{
				return;
			}

			//objectNameKeyField is a pervasive field name. This is used to create the log entry title. objectNameKeyField and objectName are used
			//in conjunction.
			//Create the entry
			var objectName = string.Empty;

			// The object name must have a description; without one no entry is written.
			if (!descriptionKeyFields.TryGetValue(objectNameKeyField, out objectName))
			{
				return;
			}

			var aAuditEntry = new AuditRowChange
			{
				FileName = _fileName,
				ChangeType = changeType,
				Table = objectName
			};

			aAuditEntry.NewRow();

			foreach (var keyField in keyFields)
			{
				var descriptionOfField = string.Empty;
				// Key fields without a description are left out of the entry's keys.
				if (descriptionKeyFields.TryGetValue(keyField.Key, out descriptionOfField))
				{
					aAuditEntry.AddKey(descriptionOfField, keyField.Value);
				}
			}

			aAuditEntry.AddReason("reason");
			aAuditEntry.Summary = "abc";

			foreach (var change in changes)
			{
				aAuditEntry.AddChangedColumn(change.Item1, change.Item2, change.Item3);
			}

			var entryTitle = GetLogEntryTitle(objectNameKeyField, objectName, changeType, keyFields, descriptionKeyFields);

			// entryTitle is used as the format string, so braces in key values would make Format
			// throw.
			Log.CreateEntry(string.Format(CultureInfo.InvariantCulture, entryTitle), LogType.DataLogging,
					LogSeverity.Normal, objectName + " Setup", aAuditEntry.CreateXml(), LogDetailsStyleSheet.AuditSetup);
		}

		private void AuditChangesInternalForLogViewer(IList<Tuple<string, string>> keyFields, LogChangeType logChangeType, IList<Tuple<string, string, string>> changes, string logMessage, string task)
		{
			// LogViewer entries need the log type given to the constructor.
			if (_logType == null)
			{
				throw new Exception("You aren't using the AuditSetupRepository properly. Try passing a LogType into the constructor.");
			}

			var changeType = GetLogChangeTypeDescriptionFromEnum(logChangeType);

			//Create the entry
			var aAuditEntry = new AuditRowChange
			{
				FileName = _fileName,
				ChangeType = changeType,
				Table = _tableName
			};

			aAuditEntry.NewRow();
			aAuditEntry.AddReason(changeType);

			foreach (var keyField in keyFields)
			{
				aAuditEntry.AddKey(keyField.Item1, keyField.Item2);
			}

			foreach (var change in changes)
			{
				aAuditEntry.AddChangedColumn(change.Item1, change.Item2, change.Item3);
			}

			var logEntry = new LogEntry
			{
				Message = logMessage,
				LogType = _logType.Value,
				Severity = LogSeverity.Normal,
				Task = task,
				Details = aAuditEntry.CreateXml(),
				DetailsStyleSheetId = LogDetailsStyleSheet.AuditSetup,
			};

			logEntry.Create();
		}

		/// <summary>
		/// Builds a title such as "Job 100 was changed: Category 5, Extra 2"; the other key fields
		/// appear only when they have descriptions.
		/// </summary>
		private string GetLogEntryTitle(string objectNameKeyFieldName, string tableName, string changeType, Dictionary<string, string> keyFields, Dictionary<string, string> descriptionKeyFields)
		{
			var logEntryTitle = new StringBuilder();
			var keyFieldValue = string.Empty;
			if (keyFields.TryGetValue(objectNameKeyFieldName, out keyFieldValue))
			{
				logEntryTitle.Append((string.Format(CultureInfo.InvariantCulture, "{0} {1} was {2}", tableName, keyFieldValue, changeType)));
			}

			// The colon is added whenever there is more than one key field, even if none of the
			// others has a description.
			if (keyFields.Count > 1)
			{
				logEntryTitle.Append((string.Format(CultureInfo.InvariantCulture, ":")));
				var commaBetween = string.Empty;
				foreach (var keyField in keyFields)
				{
					if (keyField.Key != objectNameKeyFieldName)
					{
						var descriptionOfFieldName = string.Empty;
						if (descriptionKeyFields.TryGetValue(keyField.Key, out descriptionOfFieldName))
						{
							logEntryTitle.Append((commaBetween + " " + descriptionOfFieldName + " " + keyField.Value));
							commaBetween = ",";
						}
					}
				}
			}

			return logEntryTitle.ToString();
		}

		/// <summary>
		/// This checks the key fields to see if all the required fields are populated.
		///  A setup may have multiple required fields. For example, JCJobCostCode has
		///  3 required fields and Category only has 2.
		/// </summary>
		private bool MissingRequiredKeyFields(Dictionary<string, string> keyFields)
		{
			var isMissingRequiredField = false;
			var requiredFieldNames = GetRequiredFieldNames();
			foreach (var field in requiredFieldNames)
			{
				var hasField = string.Empty;
				if (keyFields.TryGetValue(field, out hasField))
				{
					if (string.IsNullOrEmpty(hasField))
					{
						isMissingRequiredField = true;
						break;
					}
				}
				else
				{
					isMissingRequiredField = true;
					break;
				}
			}

			return isMissingRequiredField;
		}
	}
}
