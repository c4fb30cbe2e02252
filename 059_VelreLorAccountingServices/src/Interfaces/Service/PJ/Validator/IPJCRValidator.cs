using System;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces;
using System.Reflection;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Validation helpers for entities keyed by TEntityKey.
    /// </summary>
    public interface IPJCRValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        /// <summary>
        /// Verifies that the server datetime is equal to the entityDateTime
        /// </summary>
        bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime);

        /// <summary>
        /// Verifies that the new field's value is not the same as the old field
        /// </summary>
        bool IsFieldValid(PropertyInfo propertyInfo, string value);

        /// <summary>
        /// Verifies that the new (double) value is in the valid range
        /// </summary>
        bool IsIndexValid(PropertyInfo propertyInfo, double value);
    }
}
