using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using PJConstants = VelreLor.AccountingCore.Constants.PJConstants;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <summary>
	/// Base for field-report observation validators. Subclasses supply ValidateSave and may list
	/// properties to skip when their value is unchanged.
	/// </summary>
	public abstract class PJFRObservationServiceValidatorBase<TEntity, TEntityKey, TEntitySave> : PJFRValidatorBase<TEntity, TEntityKey>
		where TEntity : EntityBaseNotesAndAttachments<TEntityKey>
		where TEntitySave : PJFRObservationBase<TEntity, TEntityKey>
	{
		protected readonly IEnhancedRepository<TEntity, TEntityKey> _repository;

		protected PJFRObservationServiceValidatorBase(IPJFRFieldReportRepository fieldReportRepository, IPJFRFieldReportParentContextRepository fieldReportParentContextRepository, IRolesProviderService rolesProviderService, IEnhancedRepository<TEntity, TEntityKey> repository, ICustomDescriptionService customDescriptionService, IMetadataValidator metadataValidator) : base(fieldReportRepository, fieldReportParentContextRepository, rolesProviderService, repository, customDescriptionService, metadataValidator)
		{
		}

		/// <summary>
		/// Defaults to empty, so ValidateSaveForDpp validates every property unless a subclass
		/// overrides this.
		/// </summary>
		public virtual IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged()
		{
			return Array.Empty<string>();
		}

		private void ValidateFieldReportParentContextNotFinalized(PJFRFieldReportParentContext fieldReportParentContext)
		{
			if (fieldReportParentContext?.Finalized == true)
			{
				throw new ServiceValidationException(
					string.Format(CultureInfo.InvariantCulture, ValidationMessages.FinalizedFieldReport),
					ErrorCodes.ServiceValidationFinalized);
			}
		}

		/// <summary>
		/// A null entity or parent context throws at once; a notes length error is returned for the
		/// caller to combine with its own errors.
		/// </summary>
		protected IEnumerable<string> ValidateSaveObservation<T>(T fullEntity) where T : PJFRObservationBase<TEntity, TEntityKey>
		{
			var generalValidationErrors = new List<string>();

			if (fullEntity == null)
			{
				throw new ServiceValidationException(string.Empty, string.Empty, String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, typeof(T).Name), ErrorCodes.ServiceValidationNull);
			}

			if (fullEntity.FieldReportParentContext == null)
			{
				throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportParentContext)), ErrorCodes.ServiceValidationNull);
			}

			// The existence and concurrency checks may throw, so the notes check runs only after
			// the parent context passes both.
			ValidateFieldReportParentContextExistsAndMatchesDB(fullEntity.FieldReportParentContext);

			ValidateConcurrency(fullEntity.FieldReportParentContext);

			// Null notes pass; only non-null text longer than NotesMaxLengthTemp adds an error.
			if (fullEntity.Entity?.Notes != null && fullEntity.Entity.Notes.Length > PJConstants.NotesMaxLengthTemp)
			{
				generalValidationErrors.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidFieldLength, nameof(fullEntity.Entity.Notes), fullEntity.Entity.Notes.Length, PJConstants.NotesMaxLengthTemp));
			}
			
			return generalValidationErrors;
		}

		public void ValidateSaveForDpp(TEntitySave fullEntity, TEntity dbEntity)
		{
			// Finalized reports are rejected before any property is cleared, so a finalized report
			// is never temporarily modified.
			ValidateFieldReportParentContextNotFinalized(fullEntity?.FieldReportParentContext);

			if (fullEntity != null && dbEntity != null)
			{
				var propertiesToNotValidateIfUnchanged = PropertiesToNotValidateWhenUnchanged();

				List<PropertyInfo> propertiesSkippedValidation = new List<PropertyInfo>();
				foreach (var propertyName in propertiesToNotValidateIfUnchanged)
				{
					PropertyInfo property = typeof(TEntity).GetProperty(propertyName);
					if (property != null)
					{
						// Names missing on TEntity are silently skipped. A null body value is
						// never treated as unchanged, so it is still validated.
						object bodyValue = property.GetValue(fullEntity.Entity);
						object databaseValue = property.GetValue(dbEntity);
						if (bodyValue != null && bodyValue.Equals(databaseValue))
						{
							propertiesSkippedValidation.Add(property);
							//Clear values prior to validating because object equals only compares properties with values, other properties are ignored
							property.SetValue(fullEntity.Entity, null); 
						}
					}
				}

				// If ValidateSave throws, the restore loop below does not run, and the skipped
				// properties stay null on fullEntity.Entity.
				ValidateSave(fullEntity);

				//restore properties
				foreach (var property in propertiesSkippedValidation)
				{
					// Values are restored from the database entity, which is equal to the body
					// value by the check above.
					property.SetValue(fullEntity.Entity, property.GetValue(dbEntity));
				}
			}
			else
			{
				// Without both entities, no properties are skipped and the whole entity is
				// validated.
				ValidateSave(fullEntity);
			}
		}

		public abstract void ValidateSave(TEntitySave entity);
	}
}
