/*
 * Maps named data-source fields to and from the properties of an IPRAatrixGroup record, in both
 * directions. BeginLoadData and EndLoadData forward to INotifyLoadData when the object implements
 * it and otherwise do nothing, so SetField calls made between them can be bracketed. GetFields
 * lists the eight columns, and GetKeyFields names the single key column. GetField returns values
 * boxed in the same types that SetField unboxes, so a value read out and written back round-trips.
 * The mapper holds no state of its own.
 */
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data Access Logic Layer data mapper for reading Aatrix Groups Data from the Src.Aatrix.CRE.Accounting data source
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class PRAatrixGroupDataMapper : IDataMapper
    {
        /// <summary>
        /// These names serve as the switch labels in SetField and GetField and as the entries of
        /// GetFields, so changing one string here changes all three uses together.
        /// </summary>
        public const string AXGRPID = "AXGRPID";
        public const string AXGDESC = "AXGDESC";
        public const string AXSTATE = "AXSTATE";
        public const string AXTYPE = "AXTYPE";
        public const string AXEMPID = "AXEMPID";
        public const string AXW2DES = "AXW2DES";
        public const string AXSUBJ = "AXSUBJ";
        public const string AXACTIV = "AXACTIV";
        

        public void BeginLoadData(object dataObject)
        {
            // An object that does not implement INotifyLoadData gets no notification and no error.
            if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
           if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).EndLoadData();
        }

        /// <summary>
        /// A new list is built on every call, so a caller that alters the result does not change
        /// what later calls return.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>{AXGRPID,AXGDESC,AXSTATE,
                AXTYPE,AXEMPID,AXW2DES,AXSUBJ,AXACTIV};
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var retVal = new List<string>();
            // Only key number 0 is defined, with AXGRPID as its one column. Any other number,
            // including a negative one, throws NotImplementedException rather than returning an
            // empty list.
            if (keyNum == 0)
            {
                retVal.Add(AXGRPID);             
            }
            else
            {
                throw new System.NotImplementedException();
            }
            return retVal;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // Objects that are not IPRAatrixGroup, and field names that are not in the switch, are
            // silently ignored.
            var dataRecord = dataObject as IPRAatrixGroup;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case AXGRPID:
                        // A (string) cast accepts a null reference but throws InvalidCastException
                        // on DBNull.
                        dataRecord.AatrixGroupId = (string)value;
                        break;
                    case AXGDESC:
                        dataRecord.GroupDescription = (string)value;
                        break;
                    case AXSTATE:
                        dataRecord.State = (string)value;
                        break;
                    case AXTYPE:
                        // The cast unboxes, so value must be a boxed ushort exactly; a boxed int,
                        // a boxed short or DBNull throws InvalidCastException. The same holds for
                        // short at AXSUBJ and bool at AXACTIV.
                        dataRecord.AatrixTaxCode = (ushort)value;
                        break;
                    case AXEMPID:
                        dataRecord.EmployerId = (string)value;
                        break;
                    case AXW2DES:
                        dataRecord.W2Description = (string)value;
                        break;
                    case AXSUBJ:
                        dataRecord.UseSubjectTo = (short)value;
                        break;
                    case AXACTIV:
                        dataRecord.GroupIsActive = (bool)value;
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Null is returned both for an unknown field name and when dataObject is not
            // IPRAatrixGroup, so null alone does not say which. Value types come back boxed, for
            // example AatrixTaxCode as a boxed ushort that SetField can unbox again.
            object retVal = null;
            var dataRecord = dataObject as IPRAatrixGroup;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case AXGRPID:
                        retVal = dataRecord.AatrixGroupId;
                        break;
                    case AXGDESC:
                        retVal = dataRecord.GroupDescription;
                        break;
                    case AXSTATE:
                        retVal = dataRecord.State;
                        break;
                    case AXTYPE:
                        retVal = dataRecord.AatrixTaxCode;
                        break;
                    case AXEMPID:
                        retVal = dataRecord.EmployerId;
                        break;
                    case AXW2DES:
                        retVal = dataRecord.W2Description;
                        break;
                    case AXSUBJ:
                        retVal = dataRecord.UseSubjectTo;
                        break;
                    case AXACTIV:
                        retVal = dataRecord.GroupIsActive;
                        break;
                }
            }
            return retVal;
        }
    }
}
