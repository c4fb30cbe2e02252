/*
 * Extends the change-tracking entity base with abstract Notes text and an untyped ArrayList of
 * Links, both for subclasses to implement.
 */
using System.Collections;

namespace VelreLor.AccountingCore.Entities
{
    public abstract class EntityBaseNotesAndAttachments<TPrimaryKey>: EntityBase<TPrimaryKey>
    {
        public abstract ArrayList Links
        {
            get;
            set;
        }

        public abstract string Notes
        {
            get;
            set;
        }
    }
}
