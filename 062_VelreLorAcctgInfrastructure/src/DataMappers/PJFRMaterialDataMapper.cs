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
  /// <see cref="VelreLor.AccountingCore.Entities.PJFRMaterial"/> and enhanced DataView provider data source, and provides
  /// methods to handle the add, update, or delete of these DataView data objects.
  /// </summary>
  /// <returns>
  /// A <see cref="Sage.Data.CRE.IEnhancedDataMapper"/> object.
  /// </returns>
  public class PJFRMaterialDataMapper : DataMapperNotesAndAttachmentsBase<PJFRMaterial, PJFRMaterialKey>, IEnhancedDataMapper, IDataMapper
  {
    #region Private Member Data

    /// <summary>
    /// Supplies the field definition for an entity property name, so callers look it up through
    /// ReverseFieldMappings before invoking it.
    /// </summary>
    readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

    #endregion Private Member Data

    #region Dictionaries

    /// <summary>
    /// A <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/> object.
    /// This Dictionary stores <string, string> object pairs.
    /// The first string (index: 0) object of the pair is the
    /// <see cref="VelreLor.AccountingCore.Entities.PJFRMaterial"/> object property name.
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
          { "Material_Index", "MTID" },
          { "Field_Report_Index", "MTFRID" },
          { "Ticket_Number", "MTTNUM" },
          { "Received_Time", "MTRDDTM" },
          { "Quantity", "MTQTY" },
          { "Quantity_UOM", "MTQTUOM" },
          { "Description", "MTDESC" },
          { "Purchase_Order", "MTPO" },
          { "FR_MAT_UD_Txt", "MTCUST1" },
          { "FR_MAT_UD_Dt", "MTCUST2" },
          { "FR_MAT_UD_Chk", "MTCUST3" },
          { "FR_MAT_UD_Num", "MTCUST4" },
          { "Operator_Stamp", "MTSTMP" },
          { "Row_ID", "MTRWID" },
          { "Row_Version", "MTRWVR" },
        };

    /// <summary>
    /// A <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/> object.
    /// This Dictionary stores <string, string> object pairs.
    /// The first string (index: 0) object of the pair is the
    /// Tempo data row field name.
    /// The second string (index: 1) object of the pair is the
    /// <see cref="VelreLor.AccountingCore.Entities.PJFRMaterial"/> object property name.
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
          { "MTID", "Material_Index" },
          { "MTFRID", "Field_Report_Index" },
          { "MTTNUM", "Ticket_Number" },
          { "MTRDDTM", "Received_Time" },
          { "MTQTY", "Quantity" },
          { "MTQTUOM", "Quantity_UOM" },
          { "MTDESC", "Description" },
          { "MTPO", "Purchase_Order" },
          { "MTCUST1", "FR_MAT_UD_Txt" },
          { "MTCUST2", "FR_MAT_UD_Dt" },
          { "MTCUST3", "FR_MAT_UD_Chk" },
          { "MTCUST4", "FR_MAT_UD_Num" },
          { "MTSTMP", "Operator_Stamp" },
          { "MTRWID", "Row_ID" },
          { "MTRWVR", "Row_Version" },
        };

    #endregion Dictionaries

    /// <summary>
    /// The delegate is stored unchecked, and it is only invoked when SetField rounds a numeric
    /// field. A null delegate therefore fails only on the first MTQTY or MTCUST4 assignment.
    /// </summary>
    public PJFRMaterialDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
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
      // Objects that do not implement INotifyLoadData are ignored. Begin and end calls are
      // harmless for any mapped type.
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
      // This list includes MTDSTMP and MTTSTMP, which have no entry in either mapping dictionary.
      // Both are read from and written to the single DateTimeStamp property, so they must not be
      // added to ReverseFieldMappings unless a field definition exists for that name.
      List<string> fields =
          new List<string>
      {
        "MTID",
        "MTFRID",
        "MTTNUM",
        "MTRDDTM",
        "MTQTY",
        "MTQTUOM",
        "MTDESC",
        "MTPO",
        "MTCUST1",
        "MTCUST2",
        "MTCUST3",
        "MTCUST4",
        "MTSTMP",
        "MTDSTMP",
        "MTTSTMP",
        "MTRWID",
        "MTRWVR",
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
      // A new list is built on each call, so callers may modify the result without affecting later
      // calls.
      List<string> fields = new List<string>();

      // The key numbers are not contiguous, and any number without a case throws. A key added to
      // the stored table needs a matching case here before EntityKey comparison can use it.
      switch (keyNum)
      {
        case 0:
          fields.Add("MTID");
          break;

        case 11:
          fields.Add("MTFRID");
          break;

        // The order is field report first, then material index. Code that relies on key field
        // order will see MTFRID before MTID.
        case 25:
          fields.Add("MTFRID");
          fields.Add("MTID");
          break;

        case 44:
          fields.Add("MTRWID");
          break;

        case 45:
          fields.Add("MTRWVR");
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
      // A dataObject of another type, or null, is silently ignored and no field is set. The casts
      // below throw InvalidCastException if the value type does not match, including DBNull on
      // every field except MTCUST2.
      PJFRMaterial PJFRMaterial = dataObject as PJFRMaterial;
      // This is only overwritten on the numeric fields that round. Other branches never read it.
      int decimalPlaces = 0;
      if (PJFRMaterial != null)
      {
        // Each branch is an independent if, so a field name matches at most one branch. Unknown
        // names fall through without any effect.
        if (fieldName == "MTID")
        {
          PJFRMaterial.Material_Index = (double)value;
        }
        if (fieldName == "MTFRID")
        {
          PJFRMaterial.Field_Report_Index = (double)value;
        }
        if (fieldName == "MTTNUM")
        {
          PJFRMaterial.Ticket_Number = (string)value;
        }
        if (fieldName == "MTRDDTM")
        {
          PJFRMaterial.Received_Time = (string)value;
        }
        if (fieldName == "MTQTY")
        {
          // Decimal places come from the field definition of the entity property, not of the row
          // field. A mapping of MTQTY to anything other than Quantity in ReverseFieldMappings
          // would throw KeyNotFoundException here. As an example, with 2 places a stored 12.3456
          // becomes 12.35, given AcctgMath.Round's rounding.
          decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
          PJFRMaterial.Quantity = AcctgMath.Round((double)value, decimalPlaces);
        }
        if (fieldName == "MTQTUOM")
        {
          PJFRMaterial.Quantity_UOM = (string)value;
        }
        if (fieldName == "MTDESC")
        {
          PJFRMaterial.Description = (string)value;
        }
        if (fieldName == "MTPO")
        {
          PJFRMaterial.Purchase_Order = (string)value;
        }
        if (fieldName == "MTCUST1")
        {
          PJFRMaterial.FR_MAT_UD_Txt = (string)value;
        }
        if (fieldName == "MTCUST2")
        {
          // Only this date field accepts DBNull, which is turned into a null property value. Any
          // other field receiving DBNull throws on its cast.
          if(value is System.DBNull)
          {
            PJFRMaterial.FR_MAT_UD_Dt = null;
          }
          else
          {
              PJFRMaterial.FR_MAT_UD_Dt = (Nullable<DateTime>)value;
          }
        }
        if (fieldName == "MTCUST3")
        {
          PJFRMaterial.FR_MAT_UD_Chk = (bool)value;
        }
        if (fieldName == "MTCUST4")
        {
          // This is rounded in the same way as MTQTY, using the decimal places configured for
          // FR_MAT_UD_Num.
          decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
          PJFRMaterial.FR_MAT_UD_Num = AcctgMath.Round((double)value, decimalPlaces);
        }
        if (fieldName == "MTSTMP")
        {
          PJFRMaterial.Operator_Stamp = (string)value;
        }
        //We need to store the date portion of the incoming DateTime object so that we don't overwrite it when we assign it to the time portion.
        if (fieldName == "MTDSTMP")
        {
          // Only the date part of the incoming value is taken, and the stamp's existing hour,
          // minute and second are kept. For example, a stamp of 1/1 10:30:00 given a value of 3/5
          // becomes 3/5 10:30:00. Milliseconds and Kind are always dropped.
          DateTime newStamp = (DateTime)value;
          PJFRMaterial.DateTimeStamp = new DateTime(newStamp.Year, newStamp.Month, newStamp.Day, PJFRMaterial.DateTimeStamp.Hour, PJFRMaterial.DateTimeStamp.Minute, PJFRMaterial.DateTimeStamp.Second);
        }
        //We need to store the time portion of the incoming DateTime object so that we don't overwrite it when we assign it to the date portion.
        if (fieldName == "MTTSTMP")
        {
          // The counterpart of MTDSTMP: only the incoming time is kept and the stamp's date is
          // preserved. Setting both fields in either order yields the full date and time.
          DateTime newStamp = (DateTime)value;
          PJFRMaterial.DateTimeStamp = new DateTime(PJFRMaterial.DateTimeStamp.Year, PJFRMaterial.DateTimeStamp.Month, PJFRMaterial.DateTimeStamp.Day, newStamp.Hour, newStamp.Minute, newStamp.Second);
        }
        if (fieldName == "MTRWID")
        {
          PJFRMaterial.Row_ID = (string)value;
        }
        if (fieldName == "MTRWVR")
        {
          PJFRMaterial.Row_Version = (string)value;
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
      // A null is returned for a dataObject of another type and for unknown field names.
      PJFRMaterial PJFRMaterial = dataObject as PJFRMaterial;
      object returnValue = null;

      if (PJFRMaterial != null)
      {
        switch (fieldName)
        {
          case "MTID":
            returnValue = PJFRMaterial.Material_Index;
            break;
          case "MTFRID":
            returnValue = PJFRMaterial.Field_Report_Index;
            break;
          case "MTTNUM":
            returnValue = PJFRMaterial.Ticket_Number;
            break;
          case "MTRDDTM":
            returnValue = PJFRMaterial.Received_Time;
            break;
          case "MTQTY":
            returnValue = PJFRMaterial.Quantity;
            break;
          case "MTQTUOM":
            returnValue = PJFRMaterial.Quantity_UOM;
            break;
          case "MTDESC":
            returnValue = PJFRMaterial.Description;
            break;
          case "MTPO":
            returnValue = PJFRMaterial.Purchase_Order;
            break;
          case "MTCUST1":
            returnValue = PJFRMaterial.FR_MAT_UD_Txt;
            break;
          case "MTCUST2":
            returnValue = PJFRMaterial.FR_MAT_UD_Dt;
            break;
          case "MTCUST3":
            returnValue = PJFRMaterial.FR_MAT_UD_Chk;
            break;
          case "MTCUST4":
            returnValue = PJFRMaterial.FR_MAT_UD_Num;
            break;
          case "MTSTMP":
            returnValue = PJFRMaterial.Operator_Stamp;
            break;
          // Both stamp fields return the whole DateTimeStamp. The consumer is responsible for
          // taking the date or time part it needs.
          case "MTDSTMP":
            returnValue = PJFRMaterial.DateTimeStamp;
            break;
          case "MTTSTMP":
            returnValue = PJFRMaterial.DateTimeStamp;
            break;
          case "MTRWID":
            returnValue = PJFRMaterial.Row_ID;
            break;
          case "MTRWVR":
            returnValue = PJFRMaterial.Row_Version;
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
      // Unmapped property names return null instead of throwing. Only a null name is rejected.
      if (propertyName == null)
        throw new ArgumentNullException("propertyName");
      string fieldMapping;
      FieldMappings.TryGetValue(propertyName, out fieldMapping);
      return fieldMapping;
    }

    #endregion IDataMapper Members
  }
}
