using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Multiple interfaces are defined in this file. Each interface defines a specialized aspect of repository-entity relationship.
    /// </summary>

    #region AB

    /// <summary>
    /// The interface handles all of the Person &lt;-&gt; Company Address file interaction read. 
    /// </summary>
    public interface IABCompanyPersonAddressRepository : IEnhancedRepository<VelreLor.AccountingCore.Entities.ABCompanyPersonAddress, VelreLor.AccountingCore.Entities.ABCompanyPersonAddressKey>
    {
        /// <summary>
        /// Kept for existing callers; the obsolete message says to use GetFieldDef instead.
        /// </summary>
        [Obsolete(
            "GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);

        /// <summary>
        /// Returns the display text for the property named by propertyName.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
        /// <summary>
        /// Returns every person and company address link for the given contact, so the result can
        /// hold several rows.
        /// </summary>
        IEnumerable<VelreLor.AccountingCore.Entities.ABCompanyPersonAddress> GetByContactID(string contactID);
    }

    /// <summary>
    /// The interface handles all of the Company Address file interaction read. 
    /// </summary>
    public interface IABCompanyRepository : IEnhancedRepository<VelreLor.AccountingCore.Entities.ABCompany, VelreLor.AccountingCore.Entities.ABCompanyKey>
    {
        /// <summary>
        /// Looks a company up by its string key instead of by ABCompanyKey.
        /// </summary>
        VelreLor.AccountingCore.Entities.ABCompany Get(string key);
    }

    /// <summary>
    /// The interface handles all of the Company Address file interaction read. 
    /// </summary>
    public interface IABCompanyTradeRepository : IEnhancedRepository<VelreLor.AccountingCore.Entities.ABCompanyTrade, VelreLor.AccountingCore.Entities.ABCompanyTradeKey>
    {
        /// <summary>
        /// The type parameter shares the name ABCompanyTrade with the entity, so inside this
        /// signature that name refers to the generic parameter and not to the entity type.
        /// </summary>
        [Obsolete(
            "GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength<ABCompanyTrade>(string propertyName);

        string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// Returns every trade row for the given contact, so the result can hold several rows.
        /// </summary>
        IEnumerable<VelreLor.AccountingCore.Entities.ABCompanyTrade> GetByContactID(string contactID);
    }

    /// <summary>
    /// The interface handles all of the Company Address file interaction read. 
    /// </summary>
    public interface IABContactRepository : VelreLor.AccountingCore.Interfaces.IEnhancedRepository<VelreLor.AccountingCore.Entities.ABContact, VelreLor.AccountingCore.Entities.ABContactKey>
    {
        /// <summary>
        /// Looks a contact up by its id string.
        /// </summary>
        VelreLor.AccountingCore.Entities.ABContact Get(string contactId);

        /// <summary>
        /// Returns all contacts, with no filter.
        /// </summary>
        IEnumerable<VelreLor.AccountingCore.Entities.ABContact> GetAllContacts();

        /// <summary>
        /// Looks a single contact up by name and returns only one match.
        /// </summary>
        VelreLor.AccountingCore.Entities.ABContact GetContactByName(string name);

        /// <summary>
        /// Takes a Collection of ids and returns the matching contacts.
        /// </summary>
        IEnumerable<VelreLor.AccountingCore.Entities.ABContact> GetContactsByContactIds(
            System.Collections.ObjectModel.Collection<string> contactIds);

        /// <summary>
        /// Removes the contact by id; this is the only write member declared in this interface.
        /// </summary>
        void Remove(string contactId);

        /// <summary>
        /// Checks whether a contact with this id is present.
        /// </summary>
        bool Exists(string contactId);
    }

    #endregion
}
