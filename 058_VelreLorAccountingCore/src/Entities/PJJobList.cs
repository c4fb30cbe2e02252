using System;

namespace VelreLor.AccountingCore.Entities
{
  /// <summary>
  /// Represents a CRE entity for customizing lists
  /// </summary>
  public class PJJobList : EntityBase<double>
  {
    /// <summary>
    /// Holds a reduced set of PJJob columns for list display; the names and types match the
    /// corresponding PJJob fields.
    /// </summary>
    private struct PJJobListData
    {
      internal double JobIndex_;
      internal string Job_;
      internal string Description_;
      internal string JobName_;
      internal short Status_;
      internal string SecurityID_;
      internal string Type_;
    }
    /// <summary>
    /// Data used internally
    /// </summary>
    private PJJobListData _data;

    /// <summary>
    /// Gets or sets the value of the primary key
    /// for this entity.
    /// </summary>
    public override double PrimaryKey
    {
      // The primary key is the raw JobIndex value rather than a key object, so PrimaryKey and
      // JobIndex read and write the same field.
      get
      {
        return _data.JobIndex_;
      }
      set
      {
        // Setting PrimaryKey raises only a PrimaryKey notification, and setting JobIndex raises
        // only a JobIndex one, even though both change the same value.
        _data.JobIndex_ = value;
        OnPropertyChanged("PrimaryKey");
      }
    }
    /// <summary>
    /// Gets or sets value for JobIndex
    /// </summary>
    public double JobIndex
    {
      get
      {
        return _data.JobIndex_;
      }
      set
      {
        _data.JobIndex_ = value;
        OnPropertyChanged("JobIndex");
      }
    }
    /// <summary>
    /// Gets or sets value for Job
    /// </summary>
    public string Job
    {
      get
      {
        return _data.Job_;
      }
      set
      {
        _data.Job_ = value;
        OnPropertyChanged("Job");
      }
    }
    /// <summary>
    /// Gets or sets value for Description
    /// </summary>
    public string Description
    {
      get
      {
        return _data.Description_;
      }
      set
      {
        _data.Description_ = value;
        OnPropertyChanged("Description");
      }
    }
    /// <summary>
    /// Gets or sets value for JobName
    /// </summary>
    public string JobName
    {
      get
      {
        return _data.JobName_;
      }
      set
      {
        _data.JobName_ = value;
        OnPropertyChanged("JobName");
      }
    }
    /// <summary>
    /// Gets or sets value for Status
    /// </summary>
    public short Status
    {
      get
      {
        return _data.Status_;
      }
      set
      {
        _data.Status_ = value;
        OnPropertyChanged("Status");
      }
    }
    /// <summary>
    /// Gets or sets value for SecurityID
    /// </summary>
    public string SecurityID
    {
      get
      {
        return _data.SecurityID_;
      }
      set
      {
        _data.SecurityID_ = value;
        OnPropertyChanged("SecurityID");
      }
    }
    /// <summary>
    /// Gets or sets value for Type
    /// </summary>
    public string Type
    {
      get
      {
        return _data.Type_;
      }
      set
      {
        _data.Type_ = value;
        OnPropertyChanged("Type");
      }
    }

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public PJJobList()
      : base() { }

    #endregion //Constructors
  }
}
