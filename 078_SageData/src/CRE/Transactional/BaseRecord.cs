/*
 * Shared record logic for filtering: a record keeps its file and record numbers, a field table and
 * a FilterManager. SetFilter turns each plain ValueFilter into a ValueFilterInternal bound to its
 * field definition, writes the filter's constant into that object's native buffer through
 * Converter, and registers it with the manager. Subclasses supply raw field values and definitions
 * and may push filters further down through SetInnerFilter. The format helpers pass a field to a
 * native call only when its definition is marked formatted.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// This type is the base class for both Xio and Tsio records.
    /// Provides functionality that is shared between them.
    /// </summary>
    public abstract partial class BaseRecord : IVirtualBaseRecord
    {
        public abstract unsafe void GetRawField(int fieldNumber, x_value_def* valueDef);

        protected abstract SimpleFieldDefinition GetFieldDefinition(int fieldNum);

        public virtual unsafe void SetFilter(ArrayList filters, [MarshalAs(UnmanagedType.U1)] bool pushDown)
        {
            // Clearing first makes each call replace the previous filter set instead of adding to
            // it, and it also zeroes any pending training-wheel count.
            ClearFilter();
            if (this.m_filterManager != null && filters != null)
            {
                int i = 0;
                if (0 < filters.Count)
                {
                    do
                    {
                        object filter = filters[i];
                        // Only objects whose runtime type is exactly ValueFilter are used; derived
                        // types, ValueFilterInternal among them, and any other objects are
                        // skipped.
                        if (filter.GetType() == typeof(ValueFilter))
                        {
                            SimpleFieldDefinition fieldDefinition;
                            fieldDefinition = this.GetFieldDefinition(((ValueFilter)filter)._fieldNumber);
                            ValueFilterInternal valueFilterInternal = new ValueFilterInternal((ValueFilter)filter);
                            valueFilterInternal.SetFieldDefinition(fieldDefinition);
                            x_value_def* valueDef;
                            // A filter that compares against another field has no constant to
                            // convert; for the others the constant is converted by the field's
                            // type so EvaluateFilter can compare raw values.
                            if (!valueFilterInternal._valueIsFieldNumber)
                            {
                                valueDef = valueFilterInternal.GetValueDef();
                                Converter.ObjectToValue(fieldDefinition, ((ValueFilter)filter)._value, valueDef);
                            }
                            this.m_filterManager.AddFilter(valueFilterInternal);
                            if (pushDown)
                            {
                                this.SetInnerFilter(valueFilterInternal, (ValueFilter)filter, fieldDefinition);
                            }
                        }
                        i++;
                    }
                    while (i < filters.Count);
                }
                
                // After a push-down, the manager's InUse reports true for its next three calls and
                // false afterwards, until filters are added again.
                if (pushDown)
                {
                    this.m_filterManager.AddTrainingWheels(3);
                }
            }
        }

        public virtual void ClearFilter()
        {
            FilterManager filterManager;
            filterManager = this.m_filterManager;
            if (filterManager != null)
            {
                filterManager.ClearFilter();
            }
        }

        public BaseRecord(int fileNum, int recNum)
        {
            this.m_fileNum = fileNum;
            this.m_recNum = recNum;
            // A load factor of 0.1, the smallest Hashtable accepts, trades memory for fewer
            // collisions.
            this.m_fields = new Hashtable(4000, 0.1f);
            this.m_filterManager = new FilterManager();
        }

        protected unsafe short FormatField(void* DataFolder, SimpleFieldDefinition fieldDef, sbyte* value)
        {
            var status = 0;
            // Unformatted fields are left untouched and report status 0.
            if (fieldDef.formatted != 0)
            {
                status = Module1.si(DataFolder, (short)fieldDef.fieldcode, (short)fieldDef.sectionnum, value);
            }
            return (short)status;
        }

        protected unsafe short UnformatField(void* DataFolder, SimpleFieldDefinition fieldDef, sbyte* value)
        {
            var status = 0;
            // Same rule as FormatField: only formatted fields reach the native call.
            if (fieldDef.formatted != 0)
            {
                status = Module1.sh(DataFolder, (short)fieldDef.fieldcode, (short)fieldDef.sectionnum, value);
            }
            return (short)status;
        }

        /// <summary>
        /// Does nothing here, so push-down only has an effect in derived records that override it.
        /// </summary>
        protected virtual void SetInnerFilter(ValueFilter valueFilterC, ValueFilter valueFilter, SimpleFieldDefinition fieldDef)
        { }

        protected virtual unsafe void* DataFolder
        {
            get
            {
                // The base record has no data folder and returns a null pointer; derived records
                // that need one override this property.
                return (void*)0;
            }
        }

        protected int m_fileNum;

        protected int m_recNum;

        protected FilterManager m_filterManager;

        protected Hashtable m_fields;
    }
}
