/*
 * Declares generic helpers for entities with a typed key: comparing a stored and an incoming
 * timestamp, and testing a double index property.
 */
using System;
using System.Reflection;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime);
        bool IsIndexValid(PropertyInfo propertyInfo, double value);
    }
}
