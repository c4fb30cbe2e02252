/*
 * Maps three job columns onto an IJobComboItem object in both directions, with JOB as the only
 * key. It follows the same mapper pattern but does not handle notes or links.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly.
    /// </summary>
    class JobComboItemDataMapper: IDataMapper
    {
        public void BeginLoadData(object dataObject)
        {
            var loader = dataObject as INotifyLoadData;
            if (loader != null)
                loader.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var loader = dataObject as INotifyLoadData;
            if (loader != null)
                loader.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string> { "JOB", "JDESC", "JSTATUS" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keys = new List<string>();

            // Key 0 is the only key; any other number throws NotImplementedException.
            if (keyNum == 0)
            {
                keys.Add("JOB");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keys;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A non-IJobComboItem object or an unknown column name leaves everything unchanged.
            IJobComboItem buo = dataObject as IJobComboItem;
            if (buo != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        buo.Job = (string)value;
                        break;
                    case "JDESC":
                        buo.Description = (string)value;
                        break;
                    case "JSTATUS":
                        // JSTATUS must arrive as a boxed Int16, so a boxed Int32 throws
                        // InvalidCastException.
                        buo.Status = (Int16)value;
                        break;
                    default:
                        break;
                } 
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            IJobComboItem buo = dataObject as IJobComboItem;
            if (buo != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        val = buo.Job;
                        break;
                    case "JDESC":
                        val = buo.Description;
                        break;
                    case "JSTATUS":
                        // Status is boxed as Int16, the same type SetField expects back.
                        val = buo.Status;
                        break;
                    default:
                        break;
                }
            }
            // Returns null when the object type or column name does not match.
            return val;
        }
    }
}
