/*
 * Declares contract item storage operations: add and update take a whole CNContractItem, while
 * read and remove identify the item by its CNContractItemKey.
 */
using System;
using System.Data;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace VelreLor.AccountingServices.CN.Interfaces
{
    /// <summary>
    /// The members of CNContractItemService that its callers reach through the container.
    /// </summary>
    public interface ICNContractItemService
    {
        void Add(CNContractItem entity);
        CNContractItem Get(CNContractItemKey key);
        void Remove(CNContractItemKey key);
        void Update(CNContractItem entity);
        /// <summary>
        /// Unlike Add, takes the CNContractItemForAdd input instead of a CNContractItem entity.
        /// </summary>
        void AddContractItem(CNContractItemForAdd contractItem);
    }
}
