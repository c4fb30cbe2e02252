using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository for address book group members; inherits existence checks, field metadata, combo
    /// items and AddWithReturn from IEnhancedRepository, and adds paging by partial key and lookup
    /// by contact. GetFieldLength is kept only for older callers, and GetFieldDef is the
    /// replacement to use.
    /// </summary>
    public interface IABGroupMemberRepository : IEnhancedRepository<ABGroupMember, ABGroupMemberKey>
    {
        /// <summary>
        /// GetFieldLength on ABGroupMember will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// This function initializes the default values of the given ABGroupMember entity
        /// </summary>
        /// <param name="abGroupMember">Uninitialized ABGroupMember entity</param>
        void InitializeDefaults(ABGroupMember abGroupMember);

        /// <summary>
        /// This function returns all of the records for a partial key given a starting point
        /// </summary>
        /// <param name="key">The partial key</param>
        /// <param name="take">The number of rows to return from the starting point</param>
        /// <returns>The ABGroupMember entities</returns>
        IEnumerable<ABGroupMember> GetList(ABGroupMemberKey key, int? take = null);

        /// <summary>
        /// This function retrieves the AB group members, for a given contact
        /// </summary>
        /// <param name="contactID">The contact id</param>
        /// <returns>List of AB group member entities</returns>
        IEnumerable<ABGroupMember> GetByContactID(Guid contactID);
    }
}
