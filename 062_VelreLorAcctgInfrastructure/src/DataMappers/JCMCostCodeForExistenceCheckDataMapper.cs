namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using System;
    using System.Collections.Generic;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Data Mapper for class JCMCostCodeForExistenceCheck
    /// </summary>
    public class JCMCostCodeForExistenceCheckDataMapper : IDataMapper
    {
      private readonly System.Func<string, FieldDef> _getFieldDefDelegate;

      /// <summary>
      /// Property name to field code; GetFieldMapping reads this table. It has no entries for
      /// DateTimeStamp, so that property maps to no field code.
      /// </summary>
      public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
      {{"Job",  "PJOB"},{"Extra",  "PEXTRA"},{"Cost_Code",  "PHASE"},{"Accumulate_As",  "PCTYPE"}}
      ;

      /// <summary>
      /// Field code to property name, the inverse of FieldMappings; nothing in this class reads it,
      /// so keep both tables in step by hand.
      /// </summary>
      public Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>
      {{"PJOB", "Job"},{"PEXTRA", "Extra"},{"PHASE", "Cost_Code"},{"PCTYPE", "Accumulate_As"}}
      ;

      /// <summary>
      /// initializes a new instance of the JCMCostCodeForExistenceCheckDataMapper.
      /// </summary>
      /// <param name="getFieldDefDelegate">mettadata field def lookup delegate</param>
      public JCMCostCodeForExistenceCheckDataMapper(System.Func<string, FieldDef> getFieldDefDelegate)
      {
        // Stored for metadata field lookups; no other member in this class reads it.
        _getFieldDefDelegate = getFieldDefDelegate;
      }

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
        // PDSTAMP and PTSTAMP are both listed because the record stores date and time in separate
        // fields that SetField merges into one DateTimeStamp.
        return new List<string>()
      { "PJOB", "PEXTRA", "PHASE", "PCTYPE", "PDSTAMP", "PTSTAMP"
      };
      }

      /// <summary>
      /// there are multiple keys so a key number must be provided
      /// </summary>
      /// <param name="keyNum">index of key to use</param>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
        var keyList = new List<string>();
        // Key numbers are sparse; only 0, 11, 14, 59 and 60 are known, and field order within each
        // key matters.
        switch (keyNum)
        {
          case 0:
            keyList.Add("PJOB");
            keyList.Add("PEXTRA");
            keyList.Add("PHASE");
            break;
          // Key 11 leads with PCNT and PCNI, which this mapper never reads or sets.
          case 11:
            keyList.Add("PCNT");
            keyList.Add("PCNI");
            keyList.Add("PJOB");
            keyList.Add("PEXTRA");
            keyList.Add("PHASE");
            break;
          // Same fields as key 0 but led by PHASE, so lookups order by cost code first.
          case 14:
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
            // Any other key number throws instead of returning an empty list.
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
        JCMCostCodeForExistenceCheck obj = dataObject as JCMCostCodeForExistenceCheck;
        // A null or wrongly typed object is ignored silently rather than raising an error.
        if (obj == null)
          return;
        // Unknown field codes fall through with no effect. Each cast throws if the value is null
        // or of another boxed type; PCTYPE must arrive as a boxed short, not an int.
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
          case "PCTYPE":
            obj.Accumulate_As = (short)value;
            break;
          case "PDSTAMP":
            var _DateTimeStamp11 = (System.DateTime)value;
            // Takes only the date from the value and keeps the current time of day, so PDSTAMP and
            // PTSTAMP may arrive in either order. For example, a time of 14:05:09 then a date of
            // 2020-03-01 gives 2020-03-01 14:05:09. Milliseconds are dropped.
            obj.DateTimeStamp = new System.DateTime(_DateTimeStamp11.Year, _DateTimeStamp11.Month, _DateTimeStamp11.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
            break;
          case "PTSTAMP":
            var _DateTimeStamp12 = (System.DateTime)value;
            // Takes only the time from the value and keeps the current date; seconds are the
            // finest part kept.
            obj.DateTimeStamp = new System.DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, _DateTimeStamp12.Hour, _DateTimeStamp12.Minute, _DateTimeStamp12.Second);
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
        var obj = dataObject as JCMCostCodeForExistenceCheck;
        object retValue = null;

        // Returns null for a wrongly typed object or an unknown field code.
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
            case "PCTYPE":
              retValue = obj.Accumulate_As;
              break;
            // Both stamp codes return the whole DateTimeStamp; the caller keeps whichever part its
            // field needs.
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

        // Returns null when the property has no mapping, such as DateTimeStamp.
        FieldMappings.TryGetValue(propertyName, out string retVal);

        return retVal;
      }
    } //JCMCostCodeForExistenceCheckDataMapper

} //namespace
