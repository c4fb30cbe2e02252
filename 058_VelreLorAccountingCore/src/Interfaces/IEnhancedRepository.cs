using System.Collections.Generic;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// This interface represents a repository for accessing a particular Entity that utilizes the repository pattern
    /// The TPrimaryKey is the type that supports the primary key of the entity
    /// </summary>
    /// <typeparam name="TEntity">The entity</typeparam>
    /// <typeparam name="TPrimaryKey">The primary key for the entity</typeparam>
    public interface IEnhancedRepository<TEntity, in TPrimaryKey> : IRepository<TEntity, TPrimaryKey> where TEntity : IEntityBase<TPrimaryKey>
    {
        /// <summary>
        /// This function determines whether or not a given key exists
        /// </summary>
        /// <param name="key">The key to verify</param>
        /// <returns>True or false, depending on existence</returns>
        bool Exists(TPrimaryKey key);

        /// <summary>
        /// Returns metadata for the underlying data element for the property
        /// </summary>
        /// <param name="propertyName">The name of the property holding the data element</param>
        /// <returns>Returns a custom type holding the metadata. Use the .FieldLength Property to get field length</returns>
        FieldDef GetFieldDef(string propertyName);

        /// <summary>
        /// This function retrieves the Item Alpha records, which is used for combo box functionality.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="itemNumber">The item number of the itemAlpha record. If omitted, it returns by item_ref (from table lookup).</param>
        /// <returns>The ItemAlpha object</returns>
        ItemAlpha GetItemAlpha(string propertyName, int itemNumber);

        /// <summary>
        /// This function retrieves the valid combo boxes associated with this data element
        /// </summary>
        /// <param name="propertyName">The name of the property whose data element represents a drop down list</param>
        /// <returns>The ItemAlpha enumerator</returns>
        IEnumerable <ItemAlpha> GetComboItems(string propertyName);

        /// <summary>
        /// This function retrieves the name of the underlying field for the property
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>The field name</returns>
        string GetFieldNameForProperty(string propertyName);

        /// <summary>
        /// This function adds an Entity to the data set and returns it
        /// </summary>
        /// <param name="entity">The entity to add</param>
        /// <returns>The added entity</returns>
        TEntity AddWithReturn(TEntity entity);

        /// <summary>
        /// This function retrieves the fields of an Entity based on the supplied list of properties.
        /// This is useful in preventing benign updates on large recordsets
        /// </summary>
        /// <param name="properties"></param>
        /// <returns></returns>
        IEnumerable<TEntity> GetAll(params string[] properties);
    }
}
