using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository for address book groups keyed by ABGroupKey; it also takes a plain string key for
    /// Get and Remove. The metadata members here are generic methods whose type parameter is named
    /// ABGroup, which shadows the entity type inside each signature rather than fixing it.
    /// </summary>
    public interface IABGroupRepository : IRepository<ABGroup, ABGroupKey>
    {
        /// <summary>
        /// GetFieldLength on ABGroup will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (UInt16)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength<ABGroup>(string propertyName);

        /// <summary>
        /// Returns metadata for the underlying data element for the property
        /// </summary>
        /// <param name="propertyName">The name of the property holding the data element</param>
        /// <returns>Returns a custom type holding the metadata. Use the .FieldLength Property to get field length</returns>
        FieldDef GetFieldDef<ABGroup>(string propertyName);

        /// <summary>
        /// This function retrieves the Item Alpha records, which is used for combo box functionality.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="itemNumber">The item number of the itemAlpha record. If omitted, it returns by item_ref (from table lookup).</param>
        /// <returns>The ItemAlpha object</returns>
        ItemAlpha GetItemAlpha<ABGroup>(string propertyName, int itemNumber);

        /// <summary>
        /// This function retrieves the valid combo boxes associated with this data element
        /// </summary>
        /// <param name="propertyName">The name of the property whose data element represents a drop down list</param>
        /// <returns>The ItemAlpha enumerator</returns>
        IEnumerable<ItemAlpha> GetComboItems<ABGroup>(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// This function retrieves a particular ABGroup entity, given its primary key
        /// </summary>
        /// <param name="key">The ABGroup primary key value</param>
        ABGroup Get(string key);

        /// <summary>
        /// Removes an entity from the underlying table, given its primary key
        /// </summary>
        /// <param name="key">The ABGroup primary key value</param>
        void Remove(string key);
    }
}
