using System;

namespace VelreLor.AccountingCore.Entities
{
  /// <summary>
  /// A composite key: one job index and one spec section string together identify a row.
  /// </summary>
  public class PJJobSpecSectionKey
  {
    /// <summary>
    /// Gets or sets value for JobIndex
    /// </summary>
    public double JobIndex { get; set; }
    /// <summary>
    /// Gets or sets value for SpecSection
    /// </summary>
    public string SpecSection { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public PJJobSpecSectionKey() { }
  }

  /// <summary>
  /// Represents a CRE entity
  /// </summary>
  public class PJJobSpecSection : EntityBase<PJJobSpecSectionKey>
  {
    /// <summary>
    /// Backing storage for a specification section that belongs to a job.
    /// </summary>
    private struct PJJobSpecSectionData
    {
      internal double JobIndex;
      internal string SpecSection;
      internal string Description;
      internal string OperatorStamp;
      internal DateTime DateTimeStamp;
    }
    /// <summary>
    /// Data used internally
    /// </summary>
    private PJJobSpecSectionData _data;

    /// <summary>
    /// Gets or sets the value of the primary key
    /// for this entity.
    /// </summary>
    public override PJJobSpecSectionKey PrimaryKey
    {
      get
      {
        return new PJJobSpecSectionKey {
          JobIndex = JobIndex,
          SpecSection = SpecSection
        };
      }
      // Both parts of the key are assigned before PrimaryKey is raised, so listeners see the new
      // JobIndex and SpecSection together. Each part also raises its own notification first.
      set
      {
        JobIndex = value.JobIndex;
        SpecSection = value.SpecSection;
        OnPropertyChanged("PrimaryKey");
      }
    }

    public double JobIndex
    {
      get
      {
        return _data.JobIndex;
      }
      set
      {
        _data.JobIndex = value;
        OnPropertyChanged("JobIndex");
      }
    }

    public string SpecSection
    {
      get
      {
        return _data.SpecSection;
      }
      set
      {
        _data.SpecSection = value;
        OnPropertyChanged("SpecSection");
      }
    }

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

    public string OperatorStamp
    {
      get
      {
        return _data.OperatorStamp;
      }
      set
      {
        _data.OperatorStamp = value;
        OnPropertyChanged("OperatorStamp");
      }
    }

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

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public PJJobSpecSection()
      : base() { }

    #endregion //Constructor
  }
}
