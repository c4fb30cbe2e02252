namespace VelreLor.AcctgInfrastructure.DataMappers
{
  using AccountingCore;
  using AccountingCore.Entities;
  using Sage.Data.CRE;
  using Sage.Data.CRE.Transactional;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Defines the logic necessary to transfer data between data objects of type
  /// <see cref="VelreLor.AccountingCore.Entities.PJFRLabor"/> and enhanced DataView provider data source, and provides
  /// methods to handle the add, update, or delete of these DataView data objects.
  /// </summary>
  /// <returns>
  /// A <see cref="Sage.Data.CRE.IEnhancedDataMapper"/> object.
  /// </returns>
  public class PJFRLaborDataMapper : DataMapperNotesAndAttachmentsBase<PJFRLabor, PJFRLaborKey>, IEnhancedDataMapper, IDataMapper
  {
    #region Private Member Data

    /// <summary>
    /// Resolves the field definition for a labor entity property name. It is only invoked when
    /// SetField rounds one of the numeric hour or custom fields.
    /// </summary>
    readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

    #endregion Private Member Data

    #region Dictionaries

    /// <summary>
    /// A <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/> object.
    /// This Dictionary stores <string, string> object pairs.
    /// The first string (index: 0) object of the pair is the
    /// <see cref="VelreLor.AccountingCore.Entities.PJFRLabor"/> object property name.
    /// The second string (index: 1) object of the pair is the
    /// Tempo data row field name.
    /// <list type="bullet">
    /// <item>
    /// <description>Key: <see cref="System.String"/></description>
    /// </item>
    /// <item>
    /// <description>Value: <see cref="System.String"/></description>
    /// </item>
    /// </list>
    /// </summary>
    public Dictionary<string, string> FieldMappings =
        new Dictionary<string, string>
        {
          { "Labor_Index", "LID" },
          { "Field_Report_Index", "LFRID" },
          { "Regular_Hours_Worked", "LREGHRS" },
          { "Overtime_Hours_Worked", "LOVTHRS" },
          { "FR_LBR_UD_Txt", "LCUST1" },
          { "FR_LBR_UD_Dt", "LCUST2" },
          { "FR_LBR_UD_Chk", "LCUST3" },
          { "FR_LBR_UD_Num", "LCUST4" },
          { "Operator_Stamp", "LSTAMP" },
          { "Row_ID", "LRWID" },
          { "Row_Version", "LRWVR" },
        };

    /// <summary>
    /// A <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/> object.
    /// This Dictionary stores <string, string> object pairs.
    /// The first string (index: 0) object of the pair is the
    /// Tempo data row field name.
    /// The second string (index: 1) object of the pair is the
    /// <see cref="VelreLor.AccountingCore.Entities.PJFRLabor"/> object property name.
    /// <list type="bullet">
    /// <item>
    /// <description>Key: <see cref="System.String"/></description>
    /// </item>
    /// <item>
    /// <description>Value: <see cref="System.String"/></description>
    /// </item>
    /// </list>
    /// </summary>
    public Dictionary<string, string> ReverseFieldMappings =
        new Dictionary<string, string>
        {
          { "LID", "Labor_Index" },
          { "LFRID", "Field_Report_Index" },
          { "LREGHRS", "Regular_Hours_Worked" },
          { "LOVTHRS", "Overtime_Hours_Worked" },
          { "LCUST1", "FR_LBR_UD_Txt" },
          { "LCUST2", "FR_LBR_UD_Dt" },
          { "LCUST3", "FR_LBR_UD_Chk" },
          { "LCUST4", "FR_LBR_UD_Num" },
          { "LSTAMP", "Operator_Stamp" },
          { "LRWID", "Row_ID" },
          { "LRWVR", "Row_Version" },
        };

    #endregion Dictionaries

    /// <summary>
    /// The delegate is not validated. A null delegate fails only when LREGHRS, LOVTHRS or LCUST4 is
    /// set.
    /// </summary>
    public PJFRLaborDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
    {
      _getFieldDefDelegate = getFieldDefDelegate;
    }

    #region IEnhancedDataMapper Members

    /// <summary>
    /// Marks the begin of bulk data loading.
    /// </summary>
    /// <param name="dataObject">The data object.</param>
    public void BeginLoadData(object dataObject)
    {
      INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
      if (notifyLoadData != null)
        notifyLoadData.BeginLoadData();
    }

    /// <summary>
    /// Marks the end of bulk data loading.
    /// </summary>
    /// <param name="dataObject">The data object.</param>
    public void EndLoadData(object dataObject)
    {
      INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
      if (notifyLoadData != null)
        notifyLoadData.EndLoadData();
    }

    #endregion IEnhancedDataMapper Members

    #region IDataMapper Members

    /// <summary>
    /// Gets a IEnumerable{string} of this instance's fieldnames
    /// </summary>
    /// <returns>
    /// The names of the provider fields.
    /// </returns>
    public IEnumerable<string> GetFields()
    {
      // LDSTAMP and LTSTAMP are listed here but absent from both dictionaries, since they share
      // the DateTimeStamp property.
      List<string> fields =
          new List<string>
      {
        "LID",
        "LFRID",
        "LREGHRS",
        "LOVTHRS",
        "LCUST1",
        "LCUST2",
        "LCUST3",
        "LCUST4",
        "LSTAMP",
        "LDSTAMP",
        "LTSTAMP",
        "LRWID",
        "LRWVR",
      };

      return fields;
    }

    /// <summary>
     /// Pass in the key number and it will return a List of key fields with the given key number.
     /// </summary>
     ///
     /// Generated code returns field list per key numbers defined in tsMetaData.
     /// Developers can adjust this List so that it can contain only the fields
     /// which are needed to calculate hash and used in EntityKey comparison.
     /// For example, if Key2 is defined as an unique key that contains three fields FieldA, FieldB
     /// and FieldC, they can change the List to contain only FieldA and FieldB
     /// so that EntityKey can be distinguished by those two fields.
    /// <returns>
    /// <see cref="System.Collections.Generic.List{string}"/>
    /// The provider field names of the given key.
    /// </returns>
    public IEnumerable<string> GetKeyFields(int keyNum)
    {
      List<string> fields = new List<string>();

      // Key numbers without a case throw NotImplementedException. These numbers differ from the
      // material mapper's, so they are specific to this table.
      switch (keyNum)
      {
        case 0:
          fields.Add("LID");
          break;

        case 10:
          fields.Add("LFRID");
          break;

        // The order is field report first, then labor index.
        case 24:
          fields.Add("LFRID");
          fields.Add("LID");
          break;

        case 42:
          fields.Add("LRWID");
          break;

        case 43:
          fields.Add("LRWVR");
          break;

        default:
          throw new NotImplementedException();
      }

      return fields;
    }

    // <summary>
    /// Sets the value of the field within the Data Object
    /// </summary>
    /// <param name="dataObject">The data object.</param>
    /// <param name="fieldName">Name of the field.</param>
    /// <param name="value">The value.</param>
    public void SetField(object dataObject, string fieldName, object value)
    {
      // Non-PJFRLabor objects are ignored. A mismatched value type throws on its cast, including
      // DBNull anywhere but LCUST2.
      PJFRLabor PJFRLabor = dataObject as PJFRLabor;
      int decimalPlaces = 0;
      if (PJFRLabor != null)
      {
        if (fieldName == "LID")
        {
          PJFRLabor.Labor_Index = (double)value;
        }
        if (fieldName == "LFRID")
        {
          PJFRLabor.Field_Report_Index = (double)value;
        }
        if (fieldName == "LREGHRS")
        {
          // Hours are rounded to the decimal places of the property's field definition. As an
          // example, with 2 places 7.996 becomes 8.00. A missing ReverseFieldMappings entry throws
          // KeyNotFoundException.
          decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
          PJFRLabor.Regular_Hours_Worked = AcctgMath.Round((double)value, decimalPlaces);
        }
        if (fieldName == "LOVTHRS")
        {
          decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
          PJFRLabor.Overtime_Hours_Worked = AcctgMath.Round((double)value, decimalPlaces);
        }
        if (fieldName == "LCUST1")
        {
          PJFRLabor.FR_LBR_UD_Txt = (string)value;
        }
        if (fieldName == "LCUST2")
        {
          // Only this field maps DBNull to null.
          if(value is System.DBNull)
          {
            PJFRLabor.FR_LBR_UD_Dt = null;
          }
          else
          {
              PJFRLabor.FR_LBR_UD_Dt = (Nullable<DateTime>)value;
          }
        }
        if (fieldName == "LCUST3")
        {
          PJFRLabor.FR_LBR_UD_Chk = (bool)value;
        }
        if (fieldName == "LCUST4")
        {
          decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
          PJFRLabor.FR_LBR_UD_Num = AcctgMath.Round((double)value, decimalPlaces);
        }
        if (fieldName == "LSTAMP")
        {
          PJFRLabor.Operator_Stamp = (string)value;
        }
        //We need to store the date portion of the incoming DateTime object so that we don't overwrite it when we assign it to the time portion.
        if (fieldName == "LDSTAMP")
        {
          // The new date is merged with the existing time, so assigning LTSTAMP earlier or later
          // does not lose either part. Seconds precision is kept, while milliseconds are dropped.
          DateTime newStamp = (DateTime)value;
          PJFRLabor.DateTimeStamp = new DateTime(newStamp.Year, newStamp.Month, newStamp.Day, PJFRLabor.DateTimeStamp.Hour, PJFRLabor.DateTimeStamp.Minute, PJFRLabor.DateTimeStamp.Second);
        }
        //We need to store the time portion of the incoming DateTime object so that we don't overwrite it when we assign it to the date portion.
        if (fieldName == "LTSTAMP")
        {
          // The new time is merged with the existing date.
          DateTime newStamp = (DateTime)value;
          PJFRLabor.DateTimeStamp = new DateTime(PJFRLabor.DateTimeStamp.Year, PJFRLabor.DateTimeStamp.Month, PJFRLabor.DateTimeStamp.Day, newStamp.Hour, newStamp.Minute, newStamp.Second);
        }
        if (fieldName == "LRWID")
        {
          PJFRLabor.Row_ID = (string)value;
        }
        if (fieldName == "LRWVR")
        {
          PJFRLabor.Row_Version = (string)value;
        }
      }
    }

    /// <summary>
    /// Gets the value of the field from the data object
    /// </summary>
    /// <param name="dataObject">The data object.</param>
    /// <param name="fieldName">Name of the field.</param>
    public object GetField(object dataObject, string fieldName)
    {
      // A null is returned for other object types and for unknown field names.
      PJFRLabor PJFRLabor = dataObject as PJFRLabor;
      object returnValue = null;

      if (PJFRLabor != null)
      {
        switch (fieldName)
        {
          case "LID":
            returnValue = PJFRLabor.Labor_Index;
            break;
          case "LFRID":
            returnValue = PJFRLabor.Field_Report_Index;
            break;
          case "LREGHRS":
            returnValue = PJFRLabor.Regular_Hours_Worked;
            break;
          case "LOVTHRS":
            returnValue = PJFRLabor.Overtime_Hours_Worked;
            break;
          case "LCUST1":
            returnValue = PJFRLabor.FR_LBR_UD_Txt;
            break;
          case "LCUST2":
            returnValue = PJFRLabor.FR_LBR_UD_Dt;
            break;
          case "LCUST3":
            returnValue = PJFRLabor.FR_LBR_UD_Chk;
            break;
          case "LCUST4":
            returnValue = PJFRLabor.FR_LBR_UD_Num;
            break;
          case "LSTAMP":
            returnValue = PJFRLabor.Operator_Stamp;
            break;
          // Both stamp names return the full DateTimeStamp value.
          case "LDSTAMP":
            returnValue = PJFRLabor.DateTimeStamp;
            break;
          case "LTSTAMP":
            returnValue = PJFRLabor.DateTimeStamp;
            break;
          case "LRWID":
            returnValue = PJFRLabor.Row_ID;
            break;
          case "LRWVR":
            returnValue = PJFRLabor.Row_Version;
            break;
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Gets the field mapping.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>The field mapping</returns>
    public string GetFieldMapping(string propertyName)
    {
      // Unmapped names return null, and only a null name throws.
      if (propertyName == null)
        throw new ArgumentNullException("propertyName");
      string fieldMapping;
      FieldMappings.TryGetValue(propertyName, out fieldMapping);
      return fieldMapping;
    }

    #endregion IDataMapper Members
  }
}
