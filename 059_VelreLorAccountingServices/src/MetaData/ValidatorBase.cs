/*
 * Gives entity validators a shared set of metadata checks that return error messages instead of
 * throwing. Most of them check their arguments and then delegate to an IMetadataValidator.
 * Overloads that take a property name resolve it with a case-sensitive GetProperty and forward it
 * to the PropertyInfo overload. Some checks compare an incoming entity with its stored copy so
 * that unchanged values are exempt. ValidateMetadata runs the required, length and custom-list
 * checks over every property and sends each message to ReportValidationError, which a subclass
 * must override because the base version throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using static VelreLor.AccountingCore.DTO.ErrorDTO;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.MetaData.Interfaces;

namespace VelreLor.AccountingServices.MetaData
{
	public abstract class ValidatorBase<TEntity>
	{
		/// <summary>
		/// Within this class it is used only to rewrite messages in
		/// ReportValidationErrorWithCustomDescriptions.
		/// </summary>
		protected readonly ICustomDescriptionService _customDescriptionService;

		protected IMetadataValidator _metadataValidator;

		/// <summary>
		/// This constructor leaves both services null, so a subclass that uses it must assign
		/// _metadataValidator before any delegating check runs.
		/// </summary>
		protected ValidatorBase()
		{
		}

		protected ValidatorBase(ICustomDescriptionService customDescriptionService, IMetadataValidator metadataValidator)
		{
			_customDescriptionService = customDescriptionService ?? throw new ArgumentNullException("customDescriptionService");
			_metadataValidator = metadataValidator ?? throw new ArgumentNullException("metadataValidator");
		}

		protected List<ValidatorRule<TEntity>> Rules { get; set; }

		/// <summary>
		/// Throws a ValidationException naming the entity type when the name is empty or matches no
		/// public property. Case is ignored, so "amount" passes for a property named Amount.
		/// </summary>
		protected void EntityHasPropertyCaseInsensitive(string propertyName)
		{
			Type entityType = typeof(TEntity);
			bool isNameMissing = string.IsNullOrEmpty(propertyName);
			bool isUnknownProperty = false;
			if (!isNameMissing)
			{
				string key = propertyName.ToUpperInvariant();
				// If two properties differ only by case, ToDictionary throws ArgumentException
				// here, outside the try block.
				Dictionary<string, PropertyInfo> dictionary = typeof(TEntity).GetProperties().ToDictionary((PropertyInfo propertyInfo) => propertyInfo.Name.ToUpperInvariant(), (PropertyInfo propertyInfo) => propertyInfo);
				try
				{
					// A missing key throws KeyNotFoundException, which the catch below turns into
					// an unknown-property result.
					if (dictionary[key] == null)
					{
						isUnknownProperty = true;
					}
				}
				catch
				{
					isUnknownProperty = true;
				}
			}
			if (isNameMissing || isUnknownProperty)
			{
				throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidProperty, entityType.Name, propertyName));
			}
		}

		protected bool FieldIsSet(TEntity entity, string propertyName)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			// An unknown name gives a null PropertyInfo, which the overload below rejects with
			// ArgumentNullException.
			return FieldIsSet(entity, entity.GetType().GetProperty(propertyName));
		}

		protected bool FieldIsSet(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.FieldIsSet(entity, propertyInfo);
		}

		/// <summary>
		/// Compares every public property of the stored entity's runtime type with the same
		/// property on the incoming entity and returns one formatted message per difference. Two
		/// nulls count as equal, so a stored 5 against an incoming 6 yields a single message.
		/// </summary>
		protected IEnumerable<string> MetadataAllFieldsMatchCheck(TEntity dbEntity, TEntity entity)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException("dbEntity");
			}
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			List<string> list = new List<string>();
			PropertyInfo[] properties = dbEntity.GetType().GetProperties();
			foreach (PropertyInfo propertyInfo in properties)
			{
				object dbValue = propertyInfo.GetValue(dbEntity, null);
				object entityValue = propertyInfo.GetValue(entity, null);
				if ((dbValue == null && entityValue != null) || (dbValue != null && !dbValue.Equals(entityValue)))
				{
					list.Add(string.Format(CultureInfo.InvariantCulture, VelreLor.AccountingServices.Properties.ValidationMessages.PropertyMatchFailure, propertyInfo.Name, (dbValue != null) ? dbValue.ToString() : null, (entityValue != null) ? entityValue.ToString() : null));
				}
			}
			return list;
		}

		protected IEnumerable<string> MetadataFormattedDoubleFieldCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.MetadataFormattedDoubleFieldCheck(entity, propertyInfo);
		}

		protected IEnumerable<string> MetadataFormattedDoubleFieldCheck(PropertyMetadata metadata, string propertyName, object rawValue)
		{
			if (metadata == null)
			{
				throw new ArgumentNullException("metadata");
			}
			return _metadataValidator.MetadataFormattedDoubleFieldCheck(metadata, propertyName, rawValue);
		}

		/// <summary>
		/// Runs the checks in list order and joins their messages, but only when the field is set.
		/// An unset field yields no messages at all.
		/// </summary>
		protected IEnumerable<string> VerifyFieldIsSetThenRunChecks(TEntity entity, string propertyName, IList<Func<TEntity, PropertyInfo, IEnumerable<string>>> checkMethods)
		{
			if (checkMethods == null)
			{
				throw new ArgumentNullException("checkMethods");
			}
			PropertyInfo property = entity.GetType().GetProperty(propertyName);
			List<string> list = new List<string>();
			// FieldIsSet throws ArgumentNullException when the name matches no property, before
			// any check runs.
			if (FieldIsSet(entity, property))
			{
				foreach (Func<TEntity, PropertyInfo, IEnumerable<string>> checkMethod in checkMethods)
				{
					list.AddRange(checkMethod(entity, property));
				}
			}
			return list;
		}

		protected IEnumerable<string> MetadataFormattedFieldLengthCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.MetadataFormattedFieldLengthCheck(entity, propertyInfo);
		}

		protected IEnumerable<string> MetadataFormattedFieldLengthCheck(TEntity entity, string propertyName)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			return MetadataFormattedFieldLengthCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		protected IEnumerable<string> MetadataIsInCustomListCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.MetadataIsInCustomListCheck(entity, propertyInfo);
		}

		protected IEnumerable<string> MetadataIsInStaticCustomListCheck(TEntity entity, PropertyInfo propertyInfo, Type staticListClass)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.MetadataIsInStaticCustomListCheck(entity, propertyInfo, staticListClass);
		}

		protected IEnumerable<string> MetadataIsInCustomListCheck(TEntity entity, string propertyName)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			return MetadataIsInCustomListCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		protected IEnumerable<string> MetadataIsInStaticCustomListCheck(TEntity entity, string propertyName, Type staticListClass)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			return MetadataIsInStaticCustomListCheck(entity, entity.GetType().GetProperty(propertyName), staticListClass);
		}

		protected IEnumerable<string> MetadataIsInCustomListOrDatabaseEntityCheck(TEntity dbEntity, TEntity entity, string propertyName)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException("dbEntity");
			}
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			// The name is resolved on the incoming entity's runtime type.
			return MetadataIsInCustomListOrDatabaseEntityCheck(dbEntity, entity, entity.GetType().GetProperty(propertyName));
		}

		protected IEnumerable<string> MetadataIsInCustomListOrDatabaseEntityCheck(TEntity dbEntity, TEntity entity, PropertyInfo propertyInfo)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException("dbEntity");
			}
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			// Only a value that differs from the stored copy is checked against the custom list,
			// so an unchanged value passes even if the list no longer holds it. object.Equals
			// treats two nulls as equal.
			if (!object.Equals(propertyInfo.GetValue(dbEntity, null), propertyInfo.GetValue(entity, null)))
			{
				return MetadataIsInCustomListCheck(entity, propertyInfo);
			}
			return Enumerable.Empty<string>();
		}

		protected IEnumerable<string> MetadataReadonlyFieldCheck(TEntity dbEntity, TEntity entity, PropertyInfo propertyInfo)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException("dbEntity");
			}
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.MetadataReadonlyFieldCheck(dbEntity, entity, propertyInfo);
		}

		protected IEnumerable<string> MetadataReadonlyFieldCheck(TEntity dbEntity, TEntity entity, string propertyName)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException("dbEntity");
			}
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			return MetadataReadonlyFieldCheck(dbEntity, entity, entity.GetType().GetProperty(propertyName));
		}

		protected IEnumerable<string> MetadataRequiredFieldCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.MetadataRequiredFieldCheck(entity, propertyInfo);
		}

		protected IEnumerable<string> MetadataRequiredFieldCheck(TEntity entity, string propertyName)
		{
			// A null entity raises NullReferenceException at GetType before reaching the
			// overload's checks. An unknown name becomes a null PropertyInfo, which is rejected
			// there.
			return MetadataRequiredFieldCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		protected IEnumerable<string> MetadataUnformattedFieldLengthCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException("entity");
			}
			if (propertyInfo == null)
			{
				throw new ArgumentNullException("propertyInfo");
			}
			return _metadataValidator.MetadataUnformattedFieldLengthCheck(entity, propertyInfo);
		}

		/// <summary>
		/// Returns no messages when there is no unformatted maximum, when the type is not double,
		/// decimal or string, or when the value is null.
		/// </summary>
		protected IEnumerable<string> MetadataUnformattedFieldLengthCheck(PropertyMetadata metadata, string propertyName, object propertyValue)
		{
			if (metadata == null)
			{
				throw new ArgumentNullException("metadata");
			}
			int? unformattedMaxLength = metadata.UnformattedMaxLength;
			if (!unformattedMaxLength.HasValue)
			{
				return Enumerable.Empty<string>();
			}
			string validateableString = string.Empty;
			if (metadata.FieldType.Equals(typeof(double).ToString()) || metadata.FieldType.Equals(typeof(decimal).ToString()))
			{
				// Numbers are measured without their "." separator: 1234.56 becomes "123456", of
				// length 6, so a maximum of 5 fails. ToString uses the current culture, and only a
				// "." separator is removed.
				validateableString = propertyValue?.ToString()?.Replace(".", string.Empty);
			}
			else
			{
				if (!metadata.FieldType.Equals(typeof(string).ToString()))
				{
					return Enumerable.Empty<string>();
				}
				validateableString = (propertyValue as string);
			}
			if (propertyValue != null)
			{
				List<string> list = null;
				// validateableString is not null here, because propertyValue was checked above and
				// both branches derive the string from it.
				if (validateableString.Length > unformattedMaxLength.Value)
				{
					list = new List<string>
					{
						string.Format(CultureInfo.InvariantCulture, VelreLor.AccountingServices.Properties.ValidationMessages.InvalidFieldLength, propertyName, validateableString.Length, unformattedMaxLength.Value)
					};
				}
				bool? allCaps = metadata.AllCaps;
				// With AllCaps set, a value that changes when upper-cased in the current culture,
				// such as "abc", adds a capitals message. The length message and the capitals
				// message can both be returned.
				if (allCaps == true && validateableString != validateableString.ToUpper(CultureInfo.CurrentCulture))
				{
					if (list == null)
					{
						list = new List<string>();
					}
					list.Add(string.Format(CultureInfo.InvariantCulture, VelreLor.AccountingServices.Properties.ValidationMessages.CapitalsRequired, propertyName));
				}
				// The list is created only when there is a message, so a clean value returns
				// Enumerable.Empty.
				if (list != null)
				{
					return list;
				}
			}
			return Enumerable.Empty<string>();
		}

		protected IEnumerable<string> MetadataUnformattedFieldLengthCheck(TEntity entity, string propertyName)
		{
			return MetadataUnformattedFieldLengthCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// Goes straight to the validator's unformatted length check, without this class's argument
		/// checks.
		/// </summary>
		protected IEnumerable<string> MetadataFieldLengthCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			return _metadataValidator.MetadataUnformattedFieldLengthCheck(entity, propertyInfo);
		}

		/// <summary>
		/// Checks every public property of TEntity except those named in propertiesToSkip, which
		/// match by exact, case-sensitive name. The checks run in the order required, length,
		/// custom list, and each message is reported with ErrorCode.AN_INVALID_DATA_FIELD. If
		/// ReportValidationError throws, the first message ends the run.
		/// </summary>
		protected void ValidateMetadata(TEntity entity, params string[] propertiesToSkip)
		{
			PropertyInfo[] properties = typeof(TEntity).GetProperties();
			foreach (PropertyInfo propertyInfo in properties)
			{
				if (!propertiesToSkip.Contains(propertyInfo.Name))
				{
					foreach (string message in MetadataRequiredFieldCheck(entity, propertyInfo))
					{
						ReportValidationError(ErrorCode.AN_INVALID_DATA_FIELD, message);
					}
					foreach (string message in MetadataFieldLengthCheck(entity, propertyInfo))
					{
						ReportValidationError(ErrorCode.AN_INVALID_DATA_FIELD, message);
					}
					foreach (string message in MetadataIsInCustomListCheck(entity, propertyInfo))
					{
						ReportValidationError(ErrorCode.AN_INVALID_DATA_FIELD, message);
					}
				}
			}
		}

		protected bool IsValueInCustomList(PropertyInfo propertyInfo, string value)
		{
			return _metadataValidator.IsValueInCustomList(propertyInfo, value);
		}

		protected void ReportValidationErrorWithCustomDescriptions(ErrorCode errorCode, string error, params object[] args)
		{
			// The message is first formatted with args in the current culture and then passed
			// through ApplyCustomDescriptions with the custom description service.
			error = string.Format(CultureInfo.CurrentCulture, error, args).ApplyCustomDescriptions(_customDescriptionService);
			ReportValidationError(errorCode, error);
		}

		/// <summary>
		/// Subclasses must override this. Otherwise every path that reports an error, including
		/// ValidateMetadata, ends in NotImplementedException.
		/// </summary>
		protected virtual void ReportValidationError(ErrorCode errorCode, string error)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the ToString text for doubles and decimals (a null value stays null), strings as
		/// they are, and null for any other type.
		/// </summary>
		private string ConvertToValidateableString(object propertyValue, string type)
		{
			if (type.Equals(typeof(double).ToString()) || type.Equals(typeof(decimal).ToString()))
			{
				if (propertyValue == null)
				{
					return null;
				}
				return propertyValue.ToString();
			}
			if (type.Equals(typeof(string).ToString()))
			{
				return propertyValue as string;
			}
			return null;
		}

		/// <summary>
		/// Parses with Convert, which uses the current culture. Types other than double, decimal
		/// and string throw NotImplementedException.
		/// </summary>
		private object ConvertToValue(string propertyValue, Type type)
		{
			if (type == typeof(double))
			{
				return Convert.ToDouble(propertyValue);
			}
			if (type == typeof(decimal))
			{
				return Convert.ToDecimal(propertyValue);
			}
			if (type == typeof(string))
			{
				return propertyValue;
			}
			throw new NotImplementedException("Implement for required type.");
		}
	}
}
