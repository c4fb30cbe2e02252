/*
 * Declares the concurrency check shared by the job cost validators, over entities keyed by
 * TEntityKey.
 */
using System;
using System.Reflection;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    public interface IJCValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime);
    }
}
