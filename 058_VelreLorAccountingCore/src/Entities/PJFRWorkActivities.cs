/*
 * Holds one work-activity row as an entity whose values live in a private struct. Each public
 * property reads or writes one struct field, and each setter raises OnPropertyChanged with the
 * property's own name after the write. PrimaryKey is not stored: it is derived from
 * Wrk_Activity_Index. A static dictionary maps property names to display labels, and
 * GetHumanReadableDescription looks names up in it. Links and Notes are plain auto-properties
 * outside the struct.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
  /// <summary>
  /// Represents a CRE entity
  /// </summary>
  public class PJFRWorkActivities : EntityBaseNotesAndAttachments<PJFRWorkActivitiesKey>
  {
    /// <summary>
    /// Keeps every stored value in one value type, and because _data is a field, the setters below
    /// can assign its members in place. A new entity starts with zeros, null strings and dates,
    /// false, and DateTime.MinValue for DateTimeStamp.
    /// </summary>
    private struct PJFRWorkActivitiesData
    {
      internal double Wrk_Activity_Index;
      internal double Field_Report_Index;
      internal DateTime? Start_Date;
      internal DateTime? End_Date;
      internal string Description;
      internal string Extra;
      internal string Cost_Code;
      internal string Category;
      internal double Percent_Complete;
      internal double Production_Units_in_Place;
      internal string FR_WAP_UD_Txt;
      internal DateTime? FR_WAP_UD_Dt;
      internal bool FR_WAP_UD_Chk;
      internal double FR_WAP_UD_Num;
      internal string Operator_Stamp;
      internal DateTime DateTimeStamp;
      internal string Row_ID;
      internal string Row_Version;
    }
    /// <summary>
    /// Data used internally
    /// </summary>
    private PJFRWorkActivitiesData _data;

    /// <summary>
    /// Gets or sets the value of the primary key
    /// for this entity.
    /// </summary>
    public override PJFRWorkActivitiesKey PrimaryKey
    {
      // Builds a fresh key on each read, so changing the returned key's Wrk_Activity_Index leaves
      // this entity unchanged until the key is assigned back.
      get
      {
        return new PJFRWorkActivitiesKey { Wrk_Activity_Index = Wrk_Activity_Index };
      }
      set
      {
        // The value must not be null. Routing through the Wrk_Activity_Index setter raises that
        // property's notification first and then "PrimaryKey", so listeners see two notifications
        // per key assignment.
        Wrk_Activity_Index = value.Wrk_Activity_Index;
        OnPropertyChanged("PrimaryKey");
      }
    }

    public static string GetHumanReadableDescription(string propertyName)
    {
      // The check comes before the lookup because Dictionary.TryGetValue throws on a null key.
      if (propertyName == null)
      {
        throw new ArgumentNullException("propertyName");
      }

      string description;
      // When the name is absent, TryGetValue leaves description null, so the method returns null
      // instead of throwing. Matching is ordinal and case-sensitive: "Start_Date" gives "Start
      // Date", while "start_date" or "DateTimeStamp" give null.
      PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

      return description;
    }

    /// <summary>
    /// The keys repeat the property names exactly, so most names raised by OnPropertyChanged map
    /// straight to a label. The readonly modifier fixes only the reference, so any caller can still
    /// add or change entries.
    /// </summary>
    public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
    {
      {"Wrk_Activity_Index","Wrk Activity Index"},
      {"Field_Report_Index","Field Report Index"},
      {"Start_Date","Start Date"},
      {"End_Date","End Date"},
      {"Description","Description"},
      {"Extra","Extra"},
      {"Cost_Code","Cost Code"},
      {"Category","Category"},
      {"Percent_Complete","Percent Complete"},
      {"Production_Units_in_Place","Production Units in Place"},
      {"FR_WAP_UD_Txt","Custom Text"},
      {"FR_WAP_UD_Dt","Custom Date"},
      {"FR_WAP_UD_Chk","Custom Checkbox"},
      {"FR_WAP_UD_Num","Custom Number"},
      {"Operator_Stamp","Operator Stamp"},
      {"Row_ID","Row ID"},
      {"Row_Version","Row Version"},
    };

    [PervasiveIdentifier("WRID")]
    public double Wrk_Activity_Index
    {
      get
      {
        return _data.Wrk_Activity_Index;
      }
      // Setting this also changes what PrimaryKey returns, but only a "Wrk_Activity_Index"
      // notification is raised here.
      set
      {
        _data.Wrk_Activity_Index = value;
        OnPropertyChanged("Wrk_Activity_Index");
      }
    }

    [PervasiveIdentifier("WRFRID")]
    public double Field_Report_Index
    {
      get
      {
        return _data.Field_Report_Index;
      }
      set
      {
        _data.Field_Report_Index = value;
        OnPropertyChanged("Field_Report_Index");
      }
    }

    [PervasiveIdentifier("WRSTDT")]
    public DateTime? Start_Date
    {
      get
      {
        return _data.Start_Date;
      }
      set
      {
        _data.Start_Date = value;
        OnPropertyChanged("Start_Date");
      }
    }

    [PervasiveIdentifier("WRENDDT")]
    public DateTime? End_Date
    {
      get
      {
        return _data.End_Date;
      }
      set
      {
        _data.End_Date = value;
        OnPropertyChanged("End_Date");
      }
    }

    [PervasiveIdentifier("WRDESC")]
    public string Description
    {
      get
      {
        return _data.Description;
      }
      set
      {
        _data.Description = value;
        OnPropertyChanged("Description");
      }
    }

    [PervasiveIdentifier("WREXTRA")]
    public string Extra
    {
      get
      {
        return _data.Extra;
      }
      set
      {
        _data.Extra = value;
        OnPropertyChanged("Extra");
      }
    }

    [PervasiveIdentifier("WRCC")]
    public string Cost_Code
    {
      get
      {
        return _data.Cost_Code;
      }
      set
      {
        _data.Cost_Code = value;
        OnPropertyChanged("Cost_Code");
      }
    }

    [PervasiveIdentifier("WRCAT")]
    public string Category
    {
      get
      {
        return _data.Category;
      }
      set
      {
        _data.Category = value;
        OnPropertyChanged("Category");
      }
    }

    [PervasiveIdentifier("WRPCTCP")]
    public double Percent_Complete
    {
      get
      {
        return _data.Percent_Complete;
      }
      // No range check is applied, so negative values or values above 100 are stored as given.
      set
      {
        _data.Percent_Complete = value;
        OnPropertyChanged("Percent_Complete");
      }
    }

    [PervasiveIdentifier("WRPRUNT")]
    public double Production_Units_in_Place
    {
      get
      {
        return _data.Production_Units_in_Place;
      }
      set
      {
        _data.Production_Units_in_Place = value;
        OnPropertyChanged("Production_Units_in_Place");
      }
    }

    [PervasiveIdentifier("WRCUST1")]
    public string FR_WAP_UD_Txt
    {
      get
      {
        return _data.FR_WAP_UD_Txt;
      }
      set
      {
        _data.FR_WAP_UD_Txt = value;
        OnPropertyChanged("FR_WAP_UD_Txt");
      }
    }

    [PervasiveIdentifier("WRCUST2")]
    public DateTime? FR_WAP_UD_Dt
    {
      get
      {
        return _data.FR_WAP_UD_Dt;
      }
      set
      {
        _data.FR_WAP_UD_Dt = value;
        OnPropertyChanged("FR_WAP_UD_Dt");
      }
    }

    [PervasiveIdentifier("WRCUST3")]
    public bool FR_WAP_UD_Chk
    {
      get
      {
        return _data.FR_WAP_UD_Chk;
      }
      set
      {
        _data.FR_WAP_UD_Chk = value;
        OnPropertyChanged("FR_WAP_UD_Chk");
      }
    }

    [PervasiveIdentifier("WRCUST4")]
    public double FR_WAP_UD_Num
    {
      get
      {
        return _data.FR_WAP_UD_Num;
      }
      set
      {
        _data.FR_WAP_UD_Num = value;
        OnPropertyChanged("FR_WAP_UD_Num");
      }
    }

    [PervasiveIdentifier("WRSTMP")]
    public string Operator_Stamp
    {
      get
      {
        return _data.Operator_Stamp;
      }
      set
      {
        _data.Operator_Stamp = value;
        OnPropertyChanged("Operator_Stamp");
      }
    }

    /// <summary>
    /// This property overrides the base member and is non-nullable, so a value that was never set
    /// reads as DateTime.MinValue. It has no label in the dictionary.
    /// </summary>
    [PervasiveIdentifier("WRDSTMP")]
    public override DateTime DateTimeStamp
    {
      get
      {
        return _data.DateTimeStamp;
      }
      set
      {
        _data.DateTimeStamp = value;
        OnPropertyChanged("DateTimeStamp");
      }
    }

    [PervasiveIdentifier("WRRWID")]
    public override string Row_ID
    {
      get
      {
        return _data.Row_ID;
      }
      set
      {
        _data.Row_ID = value;
        OnPropertyChanged("Row_ID");
      }
    }

    [PervasiveIdentifier("WRRWVR")]
    public string Row_Version
    {
      get
      {
        return _data.Row_Version;
      }
      set
      {
        _data.Row_Version = value;
        OnPropertyChanged("Row_Version");
      }
    }

    /// <summary>
    /// These auto-properties are kept outside _data, so assigning Links or Notes raises no
    /// OnPropertyChanged, unlike every struct-backed property.
    /// </summary>
    public override ArrayList Links { get; set; }

    public override string Notes { get; set; }

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public PJFRWorkActivities()
      : base() { }

    #endregion //Constructor

  }

}
