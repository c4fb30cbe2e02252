namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using System;
    using System.Collections.Generic;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Data Mapper for class JCMCostCodeListForPJF
    /// </summary>
    public class JCMCostCodeListForPJFDataMapper : IDataMapper
    {

      /// <summary>
      /// Property name to field code. DateTimeStamp has no entry, so GetFieldMapping returns null
      /// for it even though the stamp fields are read.
      /// </summary>
      public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
      {{"Job",  "PJOB"},{"Extra",  "PEXTRA"},{"Cost_Code",  "PHASE"},{"Description",  "PDESC"},{"Group_Cost_Code",  "PGPHASE"},{"Status",  "PSTATUS"}}
      ;


      /// <summary>
      /// Inform the dataObject that loading data is beginning
      /// - this allows code in an INotifyLoadData class to know when
      /// the data is being loaded so that it can avoid performing logic
      /// that should not occur while loading
      /// </summary>
      /// <param name="dataObject">the dataObject being loaded</param>
      public void BeginLoadData(object dataObject)
      {
        if (dataObject is Sage.Data.CRE.INotifyLoadData)
          ((Sage.Data.CRE.INotifyLoadData)(dataObject)).BeginLoadData();

      }

      /// <summary>
      /// Inform the dataObject that loading data is ending
      /// - this allows code in an INotifyLoadData class to know when
      /// the data is done being loaded
      /// </summary>
      /// <param name="dataObject">the dataObject being loaded</param>
      public void EndLoadData(object dataObject)
      {
        if (dataObject is Sage.Data.CRE.INotifyLoadData)
          ((Sage.Data.CRE.INotifyLoadData)(dataObject)).EndLoadData();

      }

      /// <summary>
      /// returns a list of database fields this data mapper needs
      /// </summary>
      public IEnumerable<string> GetFields()
      {
        // Both stamp halves are needed, because SetField builds DateTimeStamp from the date of
        // PDSTAMP and the time of PTSTAMP.
        return new List<string>()
      { "PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS", "PDSTAMP", "PTSTAMP"
      };
      }

      /// <summary>
      /// there are multiple keys so a key number must be provided
      /// </summary>
      /// <param name="keyNum">index of key to use</param>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
        var keyList = new List<string>();
        // The same key layouts as the other cost code mappers.
        switch (keyNum)
        {
          case 0:
            keyList.Add("PJOB");
            keyList.Add("PEXTRA");
            keyList.Add("PHASE");
            break;
          case 11:
            // PCNT and PCNI are used only in key 11; they are not mapped.
            keyList.Add("PCNT");
            keyList.Add("PCNI");
            keyList.Add("PJOB");
            keyList.Add("PEXTRA");
            keyList.Add("PHASE");
            break;
          case 14:
            // Key 14 orders by cost code before job and extra.
            keyList.Add("PHASE");
            keyList.Add("PJOB");
            keyList.Add("PEXTRA");
            break;
          case 59:
            keyList.Add("PRWID");
            break;
          case 60:
            keyList.Add("PRWVR");
            break;
          default:
            // Any unknown key number throws.
            throw new NotImplementedException();
        }
        return keyList;
      }

      /// <summary>
      /// Set the value of a given field in the dataObject to the supplied value
      /// </summary>
      /// <param name="dataObject">the data instance to use</param>
      /// <param name="fieldName">name of the field to set</param>
      /// <param name="value">the value to set</param>
      public void SetField(object dataObject, string fieldName, object value)
      {
        JCMCostCodeListForPJF obj = dataObject as JCMCostCodeListForPJF;
        // A wrongly typed or null object is ignored silently.
        if (obj == null)
          return;
        // Unknown codes are ignored. The casts need the exact boxed types: string, bool for
        // PGPHASE, short for PSTATUS, and DateTime.
        switch (fieldName)
        {
          case "PJOB":
            obj.Job = (string)value;
            break;
          case "PEXTRA":
            obj.Extra = (string)value;
            break;
          case "PHASE":
            obj.Cost_Code = (string)value;
            break;
          case "PDESC":
            obj.Description = (string)value;
            break;
          case "PGPHASE":
            // Needs a boxed bool; a boxed number for this flag throws.
            obj.Group_Cost_Code = (bool)value;
            break;
          case "PSTATUS":
            // Needs a boxed short; a boxed int throws even when the value is small.
            obj.Status = (short)value;
            break;
          case "PDSTAMP":
            var _DateTimeStamp17 = (System.DateTime)value;
            // Keeps the current time and replaces only the date, so the two stamp fields can be
            // set in either order. For example, a time of 08:30:00 set first, then a date of
            // 2021-06-15, gives 2021-06-15 08:30:00.
            obj.DateTimeStamp = new System.DateTime(_DateTimeStamp17.Year, _DateTimeStamp17.Month, _DateTimeStamp17.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
            break;
          case "PTSTAMP":
            var _DateTimeStamp18 = (System.DateTime)value;
            // Keeps the current date and replaces only the time, which drops milliseconds.
            obj.DateTimeStamp = new System.DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, _DateTimeStamp18.Hour, _DateTimeStamp18.Minute, _DateTimeStamp18.Second);
            break;
          default:
            break;
        }
      }

      /// <summary>
      /// Get the value of a given field from the dataObject
      /// </summary>
      /// <param name="dataObject">the data instance to use</param>
      /// <param name="fieldName">name of the field to get</param>
      /// <returns>the value in the data object</returns>
      public object GetField(object dataObject, string fieldName)
      {
        var obj = dataObject as JCMCostCodeListForPJF;
        object retValue = null;

        // Returns null for a wrongly typed object or an unknown code.
        if (obj != null)
          switch (fieldName)
          {
            case "PJOB":
              retValue = obj.Job;
              break;
            case "PEXTRA":
              retValue = obj.Extra;
              break;
            case "PHASE":
              retValue = obj.Cost_Code;
              break;
            case "PDESC":
              retValue = obj.Description;
              break;
            case "PGPHASE":
              retValue = obj.Group_Cost_Code;
              break;
            case "PSTATUS":
              retValue = obj.Status;
              break;
            // Both stamp codes return the full DateTimeStamp.
            case "PDSTAMP":
              retValue = obj.DateTimeStamp;
              break;
            case "PTSTAMP":
              retValue = obj.DateTimeStamp;
              break;
            default:
              break;
          }

        return retValue;
      }

      /// <summary>
      /// Get the name of the field mapped to the dataObject property
      /// </summary>
      /// <param name="propertyName">the data object property</param>
      /// <returns>the mapped database field name</returns>
      public string GetFieldMapping(string propertyName)
      {
        if (propertyName == null)
          throw new ArgumentNullException(nameof(propertyName));

        // Returns null when the property is not mapped.
        FieldMappings.TryGetValue(propertyName, out string retVal);

        return retVal;
      }
    } //JCMCostCodeListForPJFDataMapper

} //namespace
