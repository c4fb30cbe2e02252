using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Contract item repository. GetPreviousContractItem returns the item that comes before the
    /// given key in key order. The metadata members here are non-generic, unlike those in
    /// IABGroupRepository. GetFieldDef returns a struct whose FieldLength gives the field width.
    /// GetComboItems supplies the drop-down values for a property, and GetHumanReadableDescription
    /// returns its label.
    /// </summary>
    public interface ICNContractItemRepository : IRepository<CNContractItem, CNContractItemKey>
    {
        /// <summary>
        /// This function retrieves the contract item preceding the given item key
        /// </summary>
        /// <param name="key">The item key</param>
        /// <returns>The previous contract item</returns>
        CNContractItem GetPreviousContractItem(CNContractItemKey key);


        /// <summary>
        /// This function retrieves all of the contract items given a particular contract id
        /// </summary>
        /// <param name="contractId">The contract id</param>
        /// <returns>List of contract items</returns>
        IEnumerable<CNContractItem> GetAllContractItems(string contractId);

        /// <summary>
        /// Returns metadata for the underlying data element for the property
        /// </summary>
        /// <param name="propertyName">The name of the property holding the data element</param>
        /// <returns>Returns a custom type holding the metadata. Use the .FieldLength Property to get field length</returns>
        FieldDef GetFieldDef(string propertyName);

        /// <summary>
        /// This function retrieves the valid combo boxes associated with this data element
        /// </summary>
        /// <param name="propertyName">The name of the property whose data element represents a drop down list</param>
        /// <returns>The ItemAlpha enumerator</returns>
        IEnumerable<ItemAlpha> GetComboItems(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);

    }
}
