/*
 * Checks whether an equipment identifier refers to a stored equipment record. Exists gives back a
 * list of error messages, and an empty list means the identifier is valid. Each call builds its
 * own list, so ErrorMessageList is not changed by it. A null or empty identifier gets one message
 * naming "EQEquipmentListKey" and never reaches the repository.
 */
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.EQ.Interfaces;
using VelreLor.AccountingServices.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VelreLor.AccountingServices.EQ
{
    [Obsolete("This class and the classes that extend it are an outdated pattern and only used to check a repository for existence.")]
    public class EQEquipmentServiceValidator : IEQEquipmentServiceValidator
    {
        #region Private Fields
        /// <summary>
        /// Supplies the existence lookup used by Exists.
        /// </summary>
        private readonly IEQEquipmentRepository _repository;
        #endregion

        #region Public Constructor
        public EQEquipmentServiceValidator(IEQEquipmentRepository repository)
        {
            ErrorMessageList = new List<String>();
            _repository = repository;
        }
        #endregion

        #region Public Properties
        public IEnumerable<String> ErrorMessageList { get; }
        #endregion

        #region Validation Methods

        #region Member

        public IEnumerable<String> Exists(String equipment)
        {
            var errorMessageList = new List<string>();

            // cannot be null or empty string
            if (String.IsNullOrEmpty(equipment))
            {
                errorMessageList.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "EQEquipmentListKey"));
                return errorMessageList;
            }

            // must reference persisted object (non null foreign key)
            if (!_repository.Exists(new AccountingCore.Entities.EQEquipmentKey() { Equipment = equipment }))
            {
                errorMessageList.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Equipment"));
            }

            return errorMessageList;
        }

        #endregion Member

        #endregion
    }
}
