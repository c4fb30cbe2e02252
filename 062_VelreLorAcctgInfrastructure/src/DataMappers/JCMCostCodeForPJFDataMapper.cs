namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using System;
    using System.Collections.Generic;
    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Data Mapper for class JCMCostCodeForPJF
    /// </summary>
    public class JCMCostCodeForPJFDataMapper : IDataMapper
    {

      /// <summary>
      /// Unlike the existence check mapper, there is no reverse table and no field def delegate
      /// here.
      /// </summary>
      public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>
      {{"Job",  "PJOB"},{"Extra",  "PEXTRA"},{"Cost_Code",  "PHASE"},{"Production_Unit_Desc",  "PPUDESC"},{"JTD_Production_Units",  "PPUIPLC"}}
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
        // No stamp fields are listed, so SetField and GetField ignore PDSTAMP and PTSTAMP for this
        // record.
        return new List<string>()
      { "PJOB", "PEXTRA", "PHASE", "PPUDESC", "PPUIPLC"
      };
      }

      /// <summary>
      /// there are multiple keys so a key number must be provided
      /// </summary>
      /// <param name="keyNum">index of key to use</param>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
        var keyList = new List<string>();
        // Same key layouts as the other cost code mappers; keep all three the same when a key
        // changes.
        switch (keyNum)
        {
          case 0:
            keyList.Add("PJOB");
            keyList.Add("PEXTRA");
            keyList.Add("PHASE");
            break;
          case 11:
            // PCNT and PCNI are key fields only; this mapper never reads or sets them.
            keyList.Add("PCNT");
            keyList.Add("PCNI");
            keyList.Add("PJOB");
            keyList.Add("PEXTRA");
            keyList.Add("PHASE");
            break;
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
            // Any key number other than those listed throws.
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
        JCMCostCodeForPJF obj = dataObject as JCMCostCodeForPJF;
        // A null or wrongly typed object is ignored silently.
        if (obj == null)
          return;
        // Unknown codes are ignored. The casts throw on a null value or a different boxed type.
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
          case "PPUDESC":
            obj.Production_Unit_Desc = (string)value;
            break;
          case "PPUIPLC":
            // Needs a boxed double; a boxed decimal or float will not unbox to double and throws.
            obj.JTD_Production_Units = (double)value;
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
        var obj = dataObject as JCMCostCodeForPJF;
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
            case "PPUDESC":
              retValue = obj.Production_Unit_Desc;
              break;
            case "PPUIPLC":
              retValue = obj.JTD_Production_Units;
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

        // Returns null for an unmapped property.
        FieldMappings.TryGetValue(propertyName, out string retVal);

        return retVal;
      }
    } //JCMCostCodeForPJFDataMapper

} //namespace
