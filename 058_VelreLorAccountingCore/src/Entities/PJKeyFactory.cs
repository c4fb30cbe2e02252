using System;

namespace VelreLor.AccountingCore.Entities
{
  /// <summary>
  /// Identifies a counter row by its Name string alone.
  /// </summary>
  public class PJKeyFactoryKey
  {
    /// <summary>
    /// Gets or sets value for Name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public PJKeyFactoryKey() { }
  }

  /// <summary>
  /// Represents a CRE entity
  /// </summary>
  public class PJKeyFactory : EntityBase<PJKeyFactoryKey>
  {
    /// <summary>
    /// Each row pairs a name with the last index handed out. Nothing in this class increments
    /// LastIndex; callers must read, advance and store it themselves.
    /// </summary>
    private struct PJKeyFactoryData
    {
      internal string Name_;
      internal double LastIndex_;
      internal string OperatorStamp_;
      internal DateTime DateTimeStamp_;
    }
    /// <summary>
    /// Data used internally
    /// </summary>
    private PJKeyFactoryData _data;

    /// <summary>
    /// Gets or sets the value of the primary key
    /// for this entity.
    /// </summary>
    public override PJKeyFactoryKey PrimaryKey
    {
      get
      {
        return new PJKeyFactoryKey {
          Name = Name
        };
      }
      set
      {
        // Runs the Name setter, so a Name notification is raised before the PrimaryKey one.
        Name = value.Name;
        OnPropertyChanged("PrimaryKey");
      }
    }

    public string Name
    {
      get
      {
        return _data.Name_;
      }
      set
      {
        _data.Name_ = value;
        OnPropertyChanged("Name");
      }
    }

    public double LastIndex
    {
      get
      {
        return _data.LastIndex_;
      }
      set
      {
        _data.LastIndex_ = value;
        OnPropertyChanged("LastIndex");
      }
    }

    public string OperatorStamp
    {
      get
      {
        return _data.OperatorStamp_;
      }
      set
      {
        _data.OperatorStamp_ = value;
        OnPropertyChanged("OperatorStamp");
      }
    }

    public override DateTime DateTimeStamp
    {
      get
      {
        return _data.DateTimeStamp_;
      }
      set
      {
        _data.DateTimeStamp_ = value;
        OnPropertyChanged("DateTimeStamp");
      }
    }

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public PJKeyFactory()
      : base() { }

    #endregion //Constructor
  }
}
