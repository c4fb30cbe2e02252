/*
 * Turns add, remove and update operations on an entity into audit-log entries, which go to an
 * audit setup repository. Subclasses supply the repository, the entity's key fields, a title for
 * each change type and a dictionary of field tuples (label, value text, type-default text), which
 * GetFieldModificationInfo can build per field. Adds and removes log the label and value of each
 * non-null field. Updates compare the original and new dictionaries key by key and log only the
 * fields that differ, as (label, old, new). A null entity makes a call do nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingServices.Logging
{
	public abstract class LoggingServiceBaseModel<TEntity> : ILoggingService<TEntity>
	{
		protected abstract IAuditSetupRepository AuditSetupRepository { get; }

		protected abstract string PervasiveTableHumanReadableName { get; }

		protected abstract string PervasiveTableName { get; }

		protected abstract string FormatLogTitleMessage(TEntity entity, AuditSetupRepository.LogChangeType logChangeType);

		protected abstract IList<Tuple<string, string>> GetKeyFields(TEntity entity);

		protected abstract Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(TEntity entity);

		public void LogAdd(TEntity newEntity, string logTaskDescription)
		{
			if (newEntity != null)
			{
				IList<Tuple<string, string>> keyFields = GetKeyFields(newEntity);
				IList<Tuple<string, string>> modifiedFieldsToLogAsListOfTwoTuples = GetModifiedFieldsToLogAsListOfTwoTuples(newEntity);
				string logTitle = FormatLogTitleMessage(newEntity, VelreLor.AcctgInfrastructure.Repositories.AuditSetupRepository.LogChangeType.Added);
				AuditSetupRepository.AuditAddedForLogViewer(keyFields, modifiedFieldsToLogAsListOfTwoTuples, logTitle, logTaskDescription);
			}
		}

		public void LogRemove(TEntity originalEntity, string logTaskDescription)
		{
			if (originalEntity != null)
			{
				IList<Tuple<string, string>> keyFields = GetKeyFields(originalEntity);
				IList<Tuple<string, string>> modifiedFieldsToLogAsListOfTwoTuples = GetModifiedFieldsToLogAsListOfTwoTuples(originalEntity);
				string logTitle = FormatLogTitleMessage(originalEntity, VelreLor.AcctgInfrastructure.Repositories.AuditSetupRepository.LogChangeType.Deleted);
				AuditSetupRepository.AuditDeletedForLogViewer(keyFields, modifiedFieldsToLogAsListOfTwoTuples, logTitle, logTaskDescription);
			}
		}

		/// <summary>
		/// Key fields are taken from the new entity, while the title is built from the original
		/// one.
		/// </summary>
		public void LogUpdate(TEntity originalEntity, TEntity newEntity, string logTaskDescription)
		{
			if (originalEntity != null && newEntity != null)
			{
				IList<Tuple<string, string>> keyFields = GetKeyFields(newEntity);
				List<Tuple<string, string, string>> modifiedFields = new List<Tuple<string, string, string>>();
				string logTitle = FormatLogTitleMessage(originalEntity, VelreLor.AcctgInfrastructure.Repositories.AuditSetupRepository.LogChangeType.Changed);
				Dictionary<int, Tuple<string, string, string>> modifiedFieldsToLog = GetModifiedFieldsToLog(originalEntity);
				Dictionary<int, Tuple<string, string, string>> modifiedFieldsToLog2 = GetModifiedFieldsToLog(newEntity);
				foreach (KeyValuePair<int, Tuple<string, string, string>> item in modifiedFieldsToLog)
				{
					int key = item.Key;
					Tuple<string, string, string> value = item.Value;
					// The new entity's dictionary must contain every key of the original's, or
					// this indexer throws KeyNotFoundException.
					Tuple<string, string, string> tuple = modifiedFieldsToLog2[key];
					if (value == null)
					{
						// The field was unset before, so the type's default text in Item3 stands
						// in as the old value and the new value moves to the third slot. A double
						// going from null to 5.5 logs ("label", "0", "5.5").
						if (tuple != null)
						{
							modifiedFields.Add(new Tuple<string, string, string>(tuple.Item1, tuple.Item3, tuple.Item2));
						}
					}
					else if (tuple == null)
					{
						// The field was set before and is unset now, so the tuple is logged
						// unchanged and its default text in Item3 reads as the new value.
						modifiedFields.Add(value);
					}
					else if (!value.Item2.Equals(tuple.Item2))
					{
						// Both values are set, so the Item2 texts are compared with string.Equals,
						// which is ordinal, and only a difference is logged. A field that is null
						// in both entities logs nothing.
						modifiedFields.Add(new Tuple<string, string, string>(value.Item1, value.Item2, tuple.Item2));
					}
				}
				AuditSetupRepository.AuditChangedForLogViewer(keyFields, modifiedFields, logTitle, logTaskDescription);
			}
		}

		/// <summary>
		/// Matches metadata.FieldType against Type.ToString names such as "System.String" or
		/// "System.Nullable`1[System.Double]". It returns (label, value text, default text), or
		/// null when the value is null or the type is not string, DateTime, double or bool. For
		/// strings, the default text is null.
		/// </summary>
		protected Tuple<string, string, string> GetFieldModificationInfo(PropertyMetadata metadata, object field)
		{
			Tuple<string, string, string> tuple = null;
			if (metadata.FieldType.Equals(typeof(string).ToString()))
			{
				string originalEntityDescription = (string)field;
				if (originalEntityDescription != null)
				{
					tuple = new Tuple<string, string, string>(metadata.FieldLabel, originalEntityDescription, null);
				}
			}
			else if (metadata.FieldType.Equals(typeof(DateTime).ToString()) || metadata.FieldType.Equals(typeof(DateTime?).ToString()))
			{
				DateTime? dateTime = (DateTime?)field;
				if (!dateTime.Equals(null))
				{
					// Dates use the current culture's short date and long time patterns, so the
					// same value is logged differently under different cultures. default(DateTime)
					// is midnight on 1 January of year 1.
					tuple = new Tuple<string, string, string>(metadata.FieldLabel, GetDateTimeAsFormattedString(dateTime.Value), GetDateTimeAsFormattedString(default(DateTime)));
				}
			}
			else if (metadata.FieldType.Equals(typeof(double).ToString()) || metadata.FieldType.Equals(typeof(double?).ToString()))
			{
				double? num = (double?)field;
				if (!num.Equals(null))
				{
					// Doubles and bools use the invariant culture, giving text such as "1234.5"
					// and "True".
					tuple = new Tuple<string, string, string>(metadata.FieldLabel, num.Value.ToString(CultureInfo.InvariantCulture), 0.0.ToString(CultureInfo.InvariantCulture));
				}
			}
			else if (metadata.FieldType.Equals(typeof(bool).ToString()) || metadata.FieldType.Equals(typeof(bool?).ToString()))
			{
				bool? flag = (bool?)field;
				if (!flag.Equals(null))
				{
					tuple = new Tuple<string, string, string>(metadata.FieldLabel, flag.Value.ToString(CultureInfo.InvariantCulture), false.ToString(CultureInfo.InvariantCulture));
				}
			}
			return tuple;
		}

		private string GetDateTimeAsFormattedString(DateTime dt)
		{
			return dt.ToShortDateString() + " " + dt.ToLongTimeString();
		}

		/// <summary>
		/// Drops null entries and the default-text item, leaving (label, value) pairs for adds and
		/// removes, which have no other value to show.
		/// </summary>
		private IList<Tuple<string, string>> GetModifiedFieldsToLogAsListOfTwoTuples(TEntity entity)
		{
			return (from tuple in GetModifiedFieldsToLog(entity).Values
				where tuple != null
				select new Tuple<string, string>(tuple.Item1, tuple.Item2)).ToList();
		}
	}
}
