/*
 * Copies job cost processing control values between a record addressed by seven short field codes
 * and an object implementing IJCProcessingControls. SetField and GetField each write or read one
 * property per call. BeginLoadData and EndLoadData are forwarded to the object only when it
 * implements INotifyLoadData.
 */
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;
using System.Collections.Generic;

namespace VelreLor.Accounting.DAL
{
  public class JCProcessingControlsDataMapper : IDataMapper
  {
    public void BeginLoadData(object dataObject)
    {
      if  (dataObject is INotifyLoadData)
      {
        ((INotifyLoadData)dataObject).BeginLoadData();
      }
    }

    public void EndLoadData(object dataObject)
    {
      if (dataObject is INotifyLoadData)
      {
        ((INotifyLoadData)dataObject).EndLoadData();
      }
    }

    public IEnumerable<string> GetFields()
    {
      return new List<string>() { "LASTBAT", "LASTADJ", "NDOCID", "LASTLW", "LASTCR", "LASTJMC", "LAST2DV" };
    }

    /// <summary>
    /// No key is defined here: every key number throws NotSupportedException.
    /// </summary>
    public IEnumerable<string> GetKeyFields(int keyNum)
    {
      throw new System.NotSupportedException();
    }

    /// <summary>
    /// Nothing happens for objects that are not IJCProcessingControls or for unknown codes. LASTBAT
    /// takes a string and LASTADJ a boxed uint; every other code takes a boxed double. A boxed int,
    /// for example, throws InvalidCastException.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      var pc = dataObject as IJCProcessingControls;

      if (pc != null)
      {
        switch (fieldName)
        {
          case "LASTBAT":
            pc.LastBatch = (string)value;
            break;
          case "LASTADJ":
            pc.LastAdjustmentID = (uint)value;
            break;
          case "NDOCID":
            pc.NextDocID = (double)value;
            break;
          case "LASTLW":
            pc.LastLienWaiver = (double)value;
            break;
          case "LASTCR":
            pc.LastCertifiedReport = (double)value;
            break;
          case "LASTJMC":
            pc.LastJobMiscCompliance = (double)value;
            break;
          case "LAST2DV":
            pc.LastSecondaryVendor = (double)value;
            break;
        }
      }
    }

    /// <summary>
    /// Returns null for objects of another type or for unknown codes; otherwise it returns the
    /// property value, boxed.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      var pc = dataObject as IJCProcessingControls;
      object result = null;

      if (pc != null)
      {
        switch (fieldName)
        {
          case "LASTBAT":
            result = pc.LastBatch;
            break;
          case "LASTADJ":
            result = pc.LastAdjustmentID;
            break;
          case "NDOCID":
            result = pc.NextDocID;
            break;
          case "LASTLW":
            result = pc.LastLienWaiver;
            break;
          case "LASTCR":
            result = pc.LastCertifiedReport;
            break;
          case "LASTJMC":
            result = pc.LastJobMiscCompliance;
            break;
          case "LAST2DV":
            result = pc.LastSecondaryVendor;
            break;
        }
      }

      return result;
    }
  }
}
