/*
 * Defines a job entity and its key. PJJob keeps all its values in one private struct, and each
 * property reads or writes one struct field and then raises OnPropertyChanged with its own name.
 * PJJobKey carries only JobIndex, and PrimaryKey is built from JobIndex on each get and copied
 * back into it on set, so the key and JobIndex always agree. No setter validates or compares
 * values, so every assignment raises a notification even when the value is unchanged.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
  /// <summary>
  /// Carries the single value that identifies a job. PJJob.PrimaryKey creates a new one of these
  /// from JobIndex on each read.
  /// </summary>
  public class PJJobKey
  {
    /// <summary>
    /// Gets or sets value for JobIndex
    /// </summary>
    public double JobIndex { get; set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public PJJobKey() { }
  }

  /// <summary>
  /// Represents a CRE entity
  /// </summary>
  public class PJJob : EntityBase<PJJobKey>
  {
    /// <summary>
    /// As a struct field this is zeroed when the entity is built, so numbers start at 0, strings
    /// and nullable dates at null, bools at false, and DateTimeStamp at DateTime.MinValue.
    /// </summary>
    private struct PJJobData
    {
      internal double JobIndex_;
      internal string Job_;
      internal string Description_;
      internal string JobName_;
      internal short Status_;
      internal string SecurityID_;
      internal string Type_;
      internal uint Size_;
      internal string MarketType_;
      internal string UnitDescription_;
      internal DateTime? EstimatedStartDate_;
      internal DateTime? EstimatedCompletionDate_;
      internal uint EstimatedDuration_;
      internal DateTime? RevisedStartDate_;
      internal DateTime? RevisedCompletionDate_;
      internal uint RevisedDuration_;
      internal DateTime? ActualStartDate_;
      internal DateTime? ActualCompletionDate_;
      internal uint ActualDuration_;
      internal string Address1_;
      internal string Address2_;
      internal string City_;
      internal string State_;
      internal string PostalCode_;
      internal string Phone_;
      internal string Fax_;
      internal string MiscPhone_;
      internal string ScopeofWork_;
      internal byte SubmittalCopiestoSend_;
      internal byte SubmittalCopiesForward_;
      internal string SubmittalDefaultSendTo_;
      internal ushort RFIDaystoRespond_;
      internal string RFIDefaultTo_;
      internal string ChangeRequestDefaultTo_;
      internal string ChangeOrderDefaultTo_;
      internal string ChangeOrderDefaultFrom_;
      internal bool DualJob_;
      internal bool UsePJChangeManagement_;
      internal string MasterJobContactList_;
      internal string MasterDistributionList_;
      internal string OperatorStamp_;
      internal DateTime DateTimeStamp_;
      internal string RowID_;
      internal string RowVersion_;
    }
    /// <summary>
    /// Data used internally
    /// </summary>
    private PJJobData _data;

    /// <summary>
    /// Gets or sets the value of the primary key
    /// for this entity.
    /// </summary>
    public override PJJobKey PrimaryKey
    {
      get
      {
        // A new key object is created on each read, so editing its JobIndex does not touch this
        // job until the key is assigned back through the setter.
        return new PJJobKey {
          JobIndex = JobIndex
        };
      }
      set
      {
        // Goes through the JobIndex setter, so assigning a key raises "JobIndex" and then
        // "PrimaryKey". The key must not be null, because value.JobIndex is read directly.
        JobIndex = value.JobIndex;
        OnPropertyChanged("PrimaryKey");
      }
    }

    /// <summary>
    /// This is the key value, so changing it also changes what PrimaryKey returns, but only a
    /// "JobIndex" notification is raised.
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
    /// Job and JobIndex are independent fields, so changing Job does not alter the key.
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
    /// Stored as a short with range -32768 to 32767. No list of allowed codes is checked, so any
    /// value in that range is kept.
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

    /// <summary>
    /// A uint cannot go negative, so an int must be cast, and an unchecked (uint)(-1) stores
    /// 4294967295.
    /// </summary>
    public uint Size
    {
      get
      {
        return _data.Size_;
      }
      set
      {
        _data.Size_ = value;
        OnPropertyChanged("Size");
      }
    }

    public string MarketType
    {
      get
      {
        return _data.MarketType_;
      }
      set
      {
        _data.MarketType_ = value;
        OnPropertyChanged("MarketType");
      }
    }

    public string UnitDescription
    {
      get
      {
        return _data.UnitDescription_;
      }
      set
      {
        _data.UnitDescription_ = value;
        OnPropertyChanged("UnitDescription");
      }
    }

    /// <summary>
    /// The estimated, revised and actual start and completion dates are each nullable, so a date
    /// that has not been set stays null.
    /// </summary>
    public DateTime? EstimatedStartDate
    {
      get
      {
        return _data.EstimatedStartDate_;
      }
      set
      {
        _data.EstimatedStartDate_ = value;
        OnPropertyChanged("EstimatedStartDate");
      }
    }

    public DateTime? EstimatedCompletionDate
    {
      get
      {
        return _data.EstimatedCompletionDate_;
      }
      set
      {
        _data.EstimatedCompletionDate_ = value;
        OnPropertyChanged("EstimatedCompletionDate");
      }
    }

    /// <summary>
    /// Durations are stored apart from their dates and are never computed from them, so setting a
    /// start or completion date leaves this value unchanged.
    /// </summary>
    public uint EstimatedDuration
    {
      get
      {
        return _data.EstimatedDuration_;
      }
      set
      {
        _data.EstimatedDuration_ = value;
        OnPropertyChanged("EstimatedDuration");
      }
    }

    /// <summary>
    /// No setter checks that a completion date follows its start date, so any pair, including a
    /// completion before the start, is stored as given.
    /// </summary>
    public DateTime? RevisedStartDate
    {
      get
      {
        return _data.RevisedStartDate_;
      }
      set
      {
        _data.RevisedStartDate_ = value;
        OnPropertyChanged("RevisedStartDate");
      }
    }

    public DateTime? RevisedCompletionDate
    {
      get
      {
        return _data.RevisedCompletionDate_;
      }
      set
      {
        _data.RevisedCompletionDate_ = value;
        OnPropertyChanged("RevisedCompletionDate");
      }
    }

    public uint RevisedDuration
    {
      get
      {
        return _data.RevisedDuration_;
      }
      set
      {
        _data.RevisedDuration_ = value;
        OnPropertyChanged("RevisedDuration");
      }
    }

    public DateTime? ActualStartDate
    {
      get
      {
        return _data.ActualStartDate_;
      }
      set
      {
        _data.ActualStartDate_ = value;
        OnPropertyChanged("ActualStartDate");
      }
    }

    public DateTime? ActualCompletionDate
    {
      get
      {
        return _data.ActualCompletionDate_;
      }
      set
      {
        _data.ActualCompletionDate_ = value;
        OnPropertyChanged("ActualCompletionDate");
      }
    }

    /// <summary>
    /// Like the other durations, this is a uint with range 0 to 4294967295, and zero is also its
    /// value before anything is set.
    /// </summary>
    public uint ActualDuration
    {
      get
      {
        return _data.ActualDuration_;
      }
      set
      {
        _data.ActualDuration_ = value;
        OnPropertyChanged("ActualDuration");
      }
    }

    /// <summary>
    /// Address and phone strings are stored as given, with no trimming, format or length check.
    /// Null is allowed and is the starting value.
    /// </summary>
    public string Address1
    {
      get
      {
        return _data.Address1_;
      }
      set
      {
        _data.Address1_ = value;
        OnPropertyChanged("Address1");
      }
    }

    public string Address2
    {
      get
      {
        return _data.Address2_;
      }
      set
      {
        _data.Address2_ = value;
        OnPropertyChanged("Address2");
      }
    }

    public string City
    {
      get
      {
        return _data.City_;
      }
      set
      {
        _data.City_ = value;
        OnPropertyChanged("City");
      }
    }

    public string State
    {
      get
      {
        return _data.State_;
      }
      set
      {
        _data.State_ = value;
        OnPropertyChanged("State");
      }
    }

    public string PostalCode
    {
      get
      {
        return _data.PostalCode_;
      }
      set
      {
        _data.PostalCode_ = value;
        OnPropertyChanged("PostalCode");
      }
    }

    public string Phone
    {
      get
      {
        return _data.Phone_;
      }
      set
      {
        _data.Phone_ = value;
        OnPropertyChanged("Phone");
      }
    }

    public string Fax
    {
      get
      {
        return _data.Fax_;
      }
      set
      {
        _data.Fax_ = value;
        OnPropertyChanged("Fax");
      }
    }

    public string MiscPhone
    {
      get
      {
        return _data.MiscPhone_;
      }
      set
      {
        _data.MiscPhone_ = value;
        OnPropertyChanged("MiscPhone");
      }
    }

    public string ScopeofWork
    {
      get
      {
        return _data.ScopeofWork_;
      }
      set
      {
        _data.ScopeofWork_ = value;
        OnPropertyChanged("ScopeofWork");
      }
    }

    /// <summary>
    /// A byte holds 0 to 255 copies, so an int must be cast, and in an unchecked context (byte)300
    /// stores 44.
    /// </summary>
    public byte SubmittalCopiestoSend
    {
      get
      {
        return _data.SubmittalCopiestoSend_;
      }
      set
      {
        _data.SubmittalCopiestoSend_ = value;
        OnPropertyChanged("SubmittalCopiestoSend");
      }
    }

    public byte SubmittalCopiesForward
    {
      get
      {
        return _data.SubmittalCopiesForward_;
      }
      set
      {
        _data.SubmittalCopiesForward_ = value;
        OnPropertyChanged("SubmittalCopiesForward");
      }
    }

    /// <summary>
    /// The default-recipient strings here and below are stored as given, and no setter checks them
    /// against MasterJobContactList or any other field.
    /// </summary>
    public string SubmittalDefaultSendTo
    {
      get
      {
        return _data.SubmittalDefaultSendTo_;
      }
      set
      {
        _data.SubmittalDefaultSendTo_ = value;
        OnPropertyChanged("SubmittalDefaultSendTo");
      }
    }

    /// <summary>
    /// A ushort has range 0 to 65535, and a negative int cast unchecked wraps, so (ushort)(-1)
    /// stores 65535.
    /// </summary>
    public ushort RFIDaystoRespond
    {
      get
      {
        return _data.RFIDaystoRespond_;
      }
      set
      {
        _data.RFIDaystoRespond_ = value;
        OnPropertyChanged("RFIDaystoRespond");
      }
    }

    public string RFIDefaultTo
    {
      get
      {
        return _data.RFIDefaultTo_;
      }
      set
      {
        _data.RFIDefaultTo_ = value;
        OnPropertyChanged("RFIDefaultTo");
      }
    }

    public string ChangeRequestDefaultTo
    {
      get
      {
        return _data.ChangeRequestDefaultTo_;
      }
      set
      {
        _data.ChangeRequestDefaultTo_ = value;
        OnPropertyChanged("ChangeRequestDefaultTo");
      }
    }

    public string ChangeOrderDefaultTo
    {
      get
      {
        return _data.ChangeOrderDefaultTo_;
      }
      set
      {
        _data.ChangeOrderDefaultTo_ = value;
        OnPropertyChanged("ChangeOrderDefaultTo");
      }
    }

    public string ChangeOrderDefaultFrom
    {
      get
      {
        return _data.ChangeOrderDefaultFrom_;
      }
      set
      {
        _data.ChangeOrderDefaultFrom_ = value;
        OnPropertyChanged("ChangeOrderDefaultFrom");
      }
    }

    /// <summary>
    /// These are plain bools, so an unset flag reads as false and cannot be told apart from one set
    /// to false.
    /// </summary>
    public bool DualJob
    {
      get
      {
        return _data.DualJob_;
      }
      set
      {
        _data.DualJob_ = value;
        OnPropertyChanged("DualJob");
      }
    }

    public bool UsePJChangeManagement
    {
      get
      {
        return _data.UsePJChangeManagement_;
      }
      set
      {
        _data.UsePJChangeManagement_ = value;
        OnPropertyChanged("UsePJChangeManagement");
      }
    }

    /// <summary>
    /// Each list is held as a single string, and nothing here parses any structure inside it.
    /// </summary>
    public string MasterJobContactList
    {
      get
      {
        return _data.MasterJobContactList_;
      }
      set
      {
        _data.MasterJobContactList_ = value;
        OnPropertyChanged("MasterJobContactList");
      }
    }

    public string MasterDistributionList
    {
      get
      {
        return _data.MasterDistributionList_;
      }
      set
      {
        _data.MasterDistributionList_ = value;
        OnPropertyChanged("MasterDistributionList");
      }
    }

    /// <summary>
    /// Only stored: nothing in this class fills OperatorStamp or DateTimeStamp automatically, so
    /// callers must set both.
    /// </summary>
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

    /// <summary>
    /// This property overrides the base member and is non-nullable, so a job that never had it set
    /// reads DateTime.MinValue.
    /// </summary>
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

    /// <summary>
    /// RowID and RowVersion are ordinary properties here, not overrides of a base member, and are
    /// stored and notified like the rest.
    /// </summary>
    public string RowID
    {
      get
      {
        return _data.RowID_;
      }
      set
      {
        _data.RowID_ = value;
        OnPropertyChanged("RowID");
      }
    }

    public string RowVersion
    {
      get
      {
        return _data.RowVersion_;
      }
      set
      {
        _data.RowVersion_ = value;
        OnPropertyChanged("RowVersion");
      }
    }

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public PJJob()
      : base() { }

    #endregion //Constructor
  }
}
