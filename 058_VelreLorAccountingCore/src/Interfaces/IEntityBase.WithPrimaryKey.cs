using System;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// This interface represents the basic contract that any entity must adhere to
    /// </summary>
    public interface IEntityBase<TPrimaryKey> : IEntityBase
    {
        /// <summary>
        /// This property holds the timestamp of when the record was current as of the time of the timestamp
        /// The database's auditing facilities uses this to determine whether the record has been updated since this entity was read
        /// </summary>
        DateTime DateTimeStamp { get; set; }
        
        /// <summary>
        /// This property gets or sets the primary key - which allows queries by key
        /// </summary>
        TPrimaryKey PrimaryKey { get; set; }

        /// <summary>
        /// This property holds the database's row id for the entity
        /// This is useful in order to track individual entities, especially when performing genericized
        /// functions that work with various provider types.
        /// </summary>
        string Row_ID { get; set; }

    }
}
