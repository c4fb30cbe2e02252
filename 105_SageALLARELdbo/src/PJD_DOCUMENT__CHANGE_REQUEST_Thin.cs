using System.Collections.Generic;
using System.Linq;
using System;
using Sage.Threading;
using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
  public class PJD_DOCUMENT__CHANGE_REQUEST_Thin : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
  {
    private decimal? _Change_Request_Index;
    private string _Job;
    private string _Job_Name;
    private decimal? _Job_Index;
    private string _Number;
    private string _Description;
    private string _Status;
    private DateTime? _Date;
    private decimal? _Total_Estimate;
    private decimal? _Total_Price;
    private string _Change_Order_Number;
    private decimal? _Margin;
    private decimal? _PercentMargin;

    [JsonIgnore]
    public decimal? Change_Request_Index
    {
      get
      {
        return _Change_Request_Index;
      }
      set
      {
        _Change_Request_Index = value;
        _Modified = System.DateTime.UtcNow;
      }
    }
    public decimal? ChangeRequestIndex
    {
      get
      {
        return Change_Request_Index;
      }
      set
      {
        Change_Request_Index = value;
      }
    }

    /// <summary>
    /// Job this Change Request is for.
    /// </summary>
    public string Job
    {
      get
      {
        return _Job;
      }
      set
      {
        if (value != null && value.Length > 35) throw new System.ArgumentOutOfRangeException("Job", "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_REQUEST_Thin.Job.Length cannot be greater than 35.");
        _Job = value;
        _Modified = System.DateTime.UtcNow;
      }
    }

    [JsonIgnore]
    public string Job_Name
    {
      get
      {
        return _Job_Name;
      }
      set
      {
        if (value != null && value.Length > 55) throw new System.ArgumentOutOfRangeException("Job_Name", "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_REQUEST_Thin.Job_Name.Length cannot be greater than 55.");
        _Job_Name = value;
        _Modified = System.DateTime.UtcNow;
      }
    }
    public string JobName
    {
      get
      {
        return Job_Name;
      }
      set
      {
        Job_Name = value;
      }
    }

    [JsonIgnore]
    public decimal? Job_Index
    {
      get
      {
        return _Job_Index;
      }
      set
      {
        _Job_Index = value;
        _Modified = System.DateTime.UtcNow;
      }
    }
    public decimal? JobIndex
    {
      get
      {
        return Job_Index;
      }
      set
      {
        Job_Index = value;
      }
    }

    /// <summary>
    /// Change Request Number.
    /// </summary>
    public string Number
    {
      get
      {
        return _Number;
      }
      set
      {
        if (value != null && value.Length > 39) throw new System.ArgumentOutOfRangeException("Number", "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_REQUEST_Thin.Number.Length cannot be greater than 39.");
        _Number = value;
        _Modified = System.DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Description of Change Request.
    /// </summary>
    public string Description
    {
      get
      {
        return _Description;
      }
      set
      {
        if (value != null && value.Length > 215) throw new System.ArgumentOutOfRangeException("Description", "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_REQUEST_Thin.Description.Length cannot be greater than 215.");
        _Description = value;
        _Modified = System.DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Status of Change Request (i.e. "Pending Customer Approval").
    /// </summary>
    public string Status
    {
      get
      {
        return _Status;
      }
      set
      {
        if (value != null && value.Length > 55) throw new System.ArgumentOutOfRangeException("Status", "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_REQUEST_Thin.Status.Length cannot be greater than 55.");
        _Status = value;
        _Modified = System.DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Date this Change Request was Submitted to Customer.
    /// </summary>
    public DateTime? Date
    {
      get
      {
        return _Date;
      }
      set
      {
        _Date = value;
        _Modified = System.DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Total Estimated Cost of Change Request.
    /// </summary>
    [JsonIgnore]
    public decimal? Total_Estimate
    {
      get
      {
        return _Total_Estimate;
      }
      set
      {
        _Total_Estimate = value;
        _Modified = System.DateTime.UtcNow;
      }
    }
    /// <summary>
    /// Total Estimated Cost of Change Request.
    /// </summary>
    public decimal? TotalEstimate
    {
      get
      {
        return Total_Estimate;
      }
      set
      {
        Total_Estimate = value;
      }
    }

    /// <summary>
    /// Total Estimated Price for the Change Request.
    /// </summary>
    [JsonIgnore]
    public decimal? Total_Price
    {
      get
      {
        return _Total_Price;
      }
      set
      {
        _Total_Price = value;
        _Modified = System.DateTime.UtcNow;
      }
    }
    /// <summary>
    /// Total Estimated Price for the Change Request.
    /// </summary>
    public decimal? TotalPrice
    {
      get
      {
        return Total_Price;
      }
      set
      {
        Total_Price = value;
      }
    }

    public string Change_Order_Number
    {
      get
      {
        return _Change_Order_Number;
      }
      set
      {
        if (value != null && value.Length > 39) throw new System.ArgumentOutOfRangeException("Change_Order_Number", "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_REQUEST_Thin.Change_Order_Number.Length cannot be greater than 39.");
        _Change_Order_Number = value;
        _Modified = System.DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Sum of all of the Document Item Margins, stored as amount.
    /// </summary>
    public decimal? Margin
    {
      get
      {
        return _Margin;
      }
      set
      {
        _Margin = value;
        _Modified = System.DateTime.UtcNow;
      }
    }

    /// <summary>
    /// Sum of all of the Document Item Percent Margin, stored as a percentage.
    /// </summary>
    public decimal? PercentMargin
    {
      get
      {
        return _PercentMargin;
      }
      set
      {
        _PercentMargin = value;
        _Modified = System.DateTime.UtcNow;
      }
    }
    public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦S]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      result._Dirty = false;
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦S]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PJD_DOCUMENT__CHANGE_REQUEST_Thin SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("_Id", id);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦_Id]"))
        {
          if (reader.HasRows && reader.Read())
          {
            PJD_DOCUMENT__CHANGE_REQUEST_Thin record = new PJD_DOCUMENT__CHANGE_REQUEST_Thin();
            Read(reader, record);
            return record;
          }
        }
      }
      return null;
    }

    public static PrimaryKeyContainer Select_By_Job_Index(Sage.SQL.Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Job_Index", Job_Index);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Job_Index]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Job_Name(Sage.SQL.Transaction transaction, string Job_Name, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Job_Name", Job_Name);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Job_Name]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Job", Job);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Job]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Number(Sage.SQL.Transaction transaction, string Number, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Number", Number);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Number]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Description(Sage.SQL.Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Description", Description);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Description]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Status(Sage.SQL.Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Status", Status);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Status]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Date(Sage.SQL.Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Date", Date);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Date]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Total_Estimate(Sage.SQL.Transaction transaction, decimal? Total_Estimate, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Total_Estimate", Total_Estimate);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Total_Estimate]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Total_Price(Sage.SQL.Transaction transaction, decimal? Total_Price, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Total_Price", Total_Price);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Total_Price]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Change_Order_Number(Sage.SQL.Transaction transaction, string Change_Order_Number, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Change_Order_Number", Change_Order_Number);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Change_Order_Number]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_Margin(Sage.SQL.Transaction transaction, decimal? Margin, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Margin", Margin);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Margin]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_By_PercentMargin(Sage.SQL.Transaction transaction, decimal? PercentMargin, int skip = 0, int take = int.MaxValue)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("PercentMargin", PercentMargin);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦PercentMargin]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PJD_DOCUMENT__CHANGE_REQUEST_Thin SelectOne_By_Change_Request_Index(Sage.SQL.Transaction transaction, decimal? Change_Request_Index)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Change_Request_Index", Change_Request_Index);
        command.SetParameter("_Skip", 0);
        command.SetParameter("_Take", 1);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Change_Request_Index]"))
        {
          if (reader.HasRows && reader.Read())
          {
            PJD_DOCUMENT__CHANGE_REQUEST_Thin record = new PJD_DOCUMENT__CHANGE_REQUEST_Thin();
            Read(reader, record);
            return record;
          }
        }
      }
      return null;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Job_Index(Sage.SQL.Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Job_Index", Job_Index);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Job_Index]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Job_Name(Sage.SQL.Transaction transaction, string Job_Name, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Job_Name", Job_Name);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Job_Name]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Job", Job);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Job]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Number(Sage.SQL.Transaction transaction, string Number, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Number", Number);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Number]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Description(Sage.SQL.Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Description", Description);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Description]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Status(Sage.SQL.Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Status", Status);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Status]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Date(Sage.SQL.Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Date", Date);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Date]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Total_Estimate(Sage.SQL.Transaction transaction, decimal? Total_Estimate, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Total_Estimate", Total_Estimate);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Total_Estimate]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Total_Price(Sage.SQL.Transaction transaction, decimal? Total_Price, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Total_Price", Total_Price);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Total_Price]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Change_Order_Number(Sage.SQL.Transaction transaction, string Change_Order_Number, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Change_Order_Number", Change_Order_Number);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Change_Order_Number]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_Margin(Sage.SQL.Transaction transaction, decimal? Margin, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("Margin", Margin);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦Margin]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_By_PercentMargin(Sage.SQL.Transaction transaction, decimal? PercentMargin, int skip = 0, int take = int.MaxValue)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        command.SetParameter("PercentMargin", PercentMargin);
        command.SetParameter("_Skip", skip);
        command.SetParameter("_Take", take);
        using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦PercentMargin]"))
        {
          if (reader.HasRows)
          {
            Read(reader, result);
          }
        }
      }
      return result;
    }

    public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      PrimaryKeyContainer result = new PrimaryKeyContainer();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        if (orderBy == null)
        {
          orderBy = new OrderByTerms(0, int.MaxValue);
          orderBy.Add("_Id");
        }
        bool hasPaging = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
        whereTerms.BindParameters(command);
        string dateNow = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string selectCount = string.Empty;
        if (hasPaging)
        {
          selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin] {0};", whereTerms);
        }
        string commandText = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, selectCount);
        commandText = transaction.Connection.Database.AdjustCollation(commandText);

        using (Sage.SQL.Reader reader = command.ExecuteQuery(commandText))
        {
          if (hasPaging)
          {
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }
            if (reader.NextResult() && reader.HasRows)
            {
              Read(reader, result);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              Read(reader, result);
            }
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }
    public static List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy = null)
    {
      List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> result = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        if (orderBy == null)
        {
          orderBy = new OrderByTerms(0, int.MaxValue);
          orderBy.Add("_Id");
        }
        bool hasPaging = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
        whereTerms.BindParameters(command);
        string dateNow = string.Empty;
        if (whereTerms.NeedsDateNow())
        {
          dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
        }
        string selectCount = string.Empty;
        if (hasPaging)
        {
          selectCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin] {0};", whereTerms);
        }
        string commandText = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, selectCount);
        commandText = transaction.Connection.Database.AdjustCollation(commandText);

        using (Sage.SQL.Reader reader = command.ExecuteQuery(commandText))
        {
          if (hasPaging)
          {
            if (reader.HasRows && reader.Read())
            {
              orderBy.TotalRowCount = reader.GetInt64(0);
            }
            if (reader.NextResult() && reader.HasRows)
            {
              Read(reader, result);
            }
          }
          else
          {
            if (reader.HasRows)
            {
              Read(reader, result);
            }
            orderBy.TotalRowCount = result.Count;
          }
        }
      }
      return result;
    }
    public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
    {
      if (orderBy == null)
      {
        orderBy = new OrderByTerms();
        orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
      }
      return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
    }

    public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms whereTerms, PJD_DOCUMENT__CHANGE_REQUEST_Thin.OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
    {
      System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
      List<string> split = regex.Matches(criteria)
                                .Cast<System.Text.RegularExpressions.Match>()
                                .Where(m => m.Groups["match"].Success)
                                .Select(m => m.Groups["match"].Value)
                                .ToList();
      var searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
      foreach (var sc in searchColumns)
      {
        var innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
        foreach (var splitCriteria in split.Where(x => !string.IsNullOrEmpty(x)))
        {
          innerTerms.Add(sc, Sage.SQL.ComparisonOperator.Contains, splitCriteria);
        }
        searchTerms.Add(innerTerms);
      }
      var actualWhere = new WhereTerms(Sage.SQL.DyadicOperator.And);
      if (whereTerms != null && whereTerms.ToString().Length > 0)
      {
        actualWhere.Add(whereTerms);
      }
      if (searchColumns.Count > 0 && split.Any(x => !string.IsNullOrEmpty(x)))
      {
        actualWhere.Add(searchTerms);
      }
      return SelectEnhancedList_WithCriteriaOrderBy(transaction, actualWhere, orderBy);
    }

    public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms whereTerms)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        whereTerms.BindParameters(command);
        string commandText = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin] {0};", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
        }
        commandText = transaction.Connection.Database.AdjustCollation(commandText);
        return (long)command.ExecuteScalar(commandText);
      }
    }

    public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms whereTerms)
    {
      using (Sage.SQL.Command command = transaction.CreateCommand())
      {
        if (whereTerms == null)
        {
          whereTerms = new WhereTerms();
        }
        whereTerms.BindParameters(command);
        string commandText = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__CHANGE_REQUEST_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
        if (whereTerms.NeedsDateNow())
        {
          commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
        }
        commandText = transaction.Connection.Database.AdjustCollation(commandText);
        return (bool)command.ExecuteScalar(commandText);
      }
    }

    public string[] SQLColumnNamesList
    {
      get
      {
        return SQLColumnNames;
      }
    }
    private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.PJD_DOCUMENT__CHANGE_REQUEST_Thin¦UnitTest", "MP > Change Requests", "MP > Mobile Projects" };
    public static string[] SQLColumnNames { get; } = new string[] {
      "_Id",
      "_RowVersion",
      "Change_Request_Index",
      "Job",
      "Job_Name",
      "Job_Index",
      "Number",
      "Description",
      "Status",
      "Date",
      "Total_Estimate",
      "Total_Price",
      "Change_Order_Number",
      "Margin",
      "PercentMargin"};
    public enum IndexedSQLColumns
    {
      _Id,
      Change_Request_Index,
      Job,
      Job_Name,
      Job_Index,
      Number,
      Description,
      Status,
      Date,
      Total_Estimate,
      Total_Price,
      Change_Order_Number,
      Margin,
      PercentMargin
    }

    public enum SQLColumns
    {
      _Id,
      _RowVersion,
      Change_Request_Index,
      Job,
      Job_Name,
      Job_Index,
      Number,
      Description,
      Status,
      Date,
      Total_Estimate,
      Total_Price,
      Change_Order_Number,
      Margin,
      PercentMargin
    }

    public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
    {
      public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey other) : base(other)
      {
      }
      public PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_Thin item) : base(item)
      {
      }
      public PrimaryKey(System.Guid id) : base(id)
      {
      }
      public static implicit operator PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey(System.Guid id)
      {
        return new PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey(id);
      }
      public static implicit operator System.Guid(PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey key)
      {
        return key.Id;
      }
      public static implicit operator PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        return new PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey(item._Id);
      }
    }

    public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey, PJD_DOCUMENT__CHANGE_REQUEST_Thin>
    {
      private bool _dirty;
      private List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> _deleted = new List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();
      public PrimaryKeyContainer() : base()
      {
      }

      public List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> ToList()
      {
        return this.Values.ToList();
      }

      public int? TotalCount { get; set; }

      #region SortedDictionary<PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey,PJD_DOCUMENT__CHANGE_REQUEST_Thin> Hide
      public new bool _Dirty
      {
        get
        {
          foreach (PJD_DOCUMENT__CHANGE_REQUEST_Thin item in this.Values)
          {
            if (item._Dirty)
            {
              return true;
            }
          }
          return _dirty;
        }
        set
        {
          _dirty = value;
        }
      }

      public void EnrollInTransaction(Sage.SQL.Transaction transaction)
      {
        foreach (PJD_DOCUMENT__CHANGE_REQUEST_Thin item in this.Values)
        {
          transaction.EnrollRecord(item);
        }
      }

      public new void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey key, PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        base.Add(key, item);
        _dirty = true;
      }

      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        base.Add(new PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey(item), item);
        _dirty = true;
      }

      public new void Clear()
      {
        _deleted.AddRange(this.Values);
        _dirty = true;
        base.Clear();
      }

      public new bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKey key)
      {
        if (!ContainsKey(key)) return false;
        _deleted.Add(this[key]);
        _dirty = true;
        return base.Remove(key);
      }
      #endregion

    }

    [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
    public class EnhancedList
    {
      public readonly System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> list = new System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>();

      public EnhancedList()
      {
      }

      public EnhancedList(int capacity)
      {
        list.Capacity = capacity;
      }

      public EnhancedList(System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> other)
      {
        this.list = other;
      }

      #region List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> Hide

      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        this.list.Add(item);
      }

      public void AddRange(IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_Thin> items)
      {
        this.list.AddRange(items);
      }

      public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        return this.list.BinarySearch(item);
      }

      public int BinarySearch(PJD_DOCUMENT__CHANGE_REQUEST_Thin item, System.Collections.Generic.IComparer<PJD_DOCUMENT__CHANGE_REQUEST_Thin> comparer)
      {
        return this.list.BinarySearch(item, comparer);
      }

      public int BinarySearch(int index, int count, PJD_DOCUMENT__CHANGE_REQUEST_Thin item, System.Collections.Generic.IComparer<PJD_DOCUMENT__CHANGE_REQUEST_Thin> comparer)
      {
        return this.list.BinarySearch(index, count, item, comparer);
      }

      public int Capacity
      {
        get
        {
          return this.list.Capacity;
        }
        set
        {
          this.list.Capacity = value;
        }
      }

      public void Clear()
      {
        this.list.Clear();
      }

      public bool Contains(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        return this.list.Contains(item);
      }

      public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_Thin[] array)
      {
        this.list.CopyTo(array);
      }

      public void CopyTo(PJD_DOCUMENT__CHANGE_REQUEST_Thin[] array, int arrayIndex)
      {
        this.list.CopyTo(array, arrayIndex);
      }

      public void CopyTo(int index, PJD_DOCUMENT__CHANGE_REQUEST_Thin[] array, int arrayIndex, int count)
      {
        this.list.CopyTo(index, array, arrayIndex, count);
      }

      public int Count
      {
        get
        {
          return this.list.Count;
        }
      }

      public bool Exists(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.Exists(match);
      }

      public PJD_DOCUMENT__CHANGE_REQUEST_Thin Find(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.Find(match);
      }

      public System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> FindAll(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindAll(match);
      }

      public int FindIndex(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindIndex(match);
      }

      public int FindIndex(int startIndex, System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindIndex(startIndex, match);
      }

      public int FindIndex(int startIndex, int count, System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindIndex(startIndex, count, match);
      }

      public PJD_DOCUMENT__CHANGE_REQUEST_Thin FindLast(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindLast(match);
      }

      public int FindLastIndex(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindLastIndex(match);
      }

      public int FindLastIndex(int startIndex, System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindLastIndex(startIndex, match);
      }

      public int FindLastIndex(int startIndex, int count, System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.FindLastIndex(startIndex, count, match);
      }

      public void ForEach(System.Action<PJD_DOCUMENT__CHANGE_REQUEST_Thin> action)
      {
        this.list.ForEach(action);
      }

      public System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>.Enumerator GetEnumerator()
      {
        return this.list.GetEnumerator();
      }

      public System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> GetRange(int index, int count)
      {
        return this.list.GetRange(index, count);
      }

      public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        return this.list.IndexOf(item);
      }

      public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_Thin item, int index)
      {
        return this.list.IndexOf(item, index);
      }

      public int IndexOf(PJD_DOCUMENT__CHANGE_REQUEST_Thin item, int index, int count)
      {
        return this.list.IndexOf(item, index, count);
      }

      public void Insert(int index, PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        this.list.Insert(index, item);
      }

      public void InsertRange(int index, IEnumerable<PJD_DOCUMENT__CHANGE_REQUEST_Thin> collection)
      {
        this.list.InsertRange(index, collection);
      }

      public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        return this.list.LastIndexOf(item);
      }

      public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_Thin item, int index)
      {
        return this.list.LastIndexOf(item, index);
      }

      public int LastIndexOf(PJD_DOCUMENT__CHANGE_REQUEST_Thin item, int index, int count)
      {
        return this.list.LastIndexOf(item, index, count);
      }

      public bool Remove(PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
      {
        return this.list.Remove(item);
      }

      public int RemoveAll(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.RemoveAll(match);
      }

      public void RemoveAt(int index)
      {
        this.list.RemoveAt(index);
      }

      public void RemoveRange(int index, int count)
      {
        this.list.RemoveRange(index, count);
      }

      public void Reverse()
      {
        this.list.Reverse();
      }

      public void Reverse(int index, int count)
      {
        this.list.Reverse(index, count);
      }

      public void Sort()
      {
        this.list.Sort();
      }

      public void Sort(System.Comparison<PJD_DOCUMENT__CHANGE_REQUEST_Thin> comparison)
      {
        this.list.Sort(comparison);
      }

      public void Sort(System.Collections.Generic.IComparer<PJD_DOCUMENT__CHANGE_REQUEST_Thin> comparer)
      {
        this.list.Sort(comparer);
      }

      public void Sort(int index, int count, System.Collections.Generic.IComparer<PJD_DOCUMENT__CHANGE_REQUEST_Thin> comparer)
      {
        this.list.Sort(index, count, comparer);
      }

      public PJD_DOCUMENT__CHANGE_REQUEST_Thin[] ToArray()
      {
        return this.list.ToArray();
      }

      public void TrimExcess()
      {
        this.list.TrimExcess();
      }

      public bool TrueForAll(System.Predicate<PJD_DOCUMENT__CHANGE_REQUEST_Thin> match)
      {
        return this.list.TrueForAll(match);
      }
      public static implicit operator System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin>(EnhancedList eList)
      {
        return eList.list;
      }
      #endregion

      public long TotalRowCount { get; set; }
    }

    public class ColumnInformation
    {
      public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier);
      public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary);
      public static readonly Sage.SQL.Column Change_Request_Index = new Sage.SQL.Column("Change_Request_Index", Sage.SQL.Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Sage.SQL.Datatype.NVarchar, true, 0, 35);
      public static readonly Sage.SQL.Column Job_Name = new Sage.SQL.Column("Job_Name", Sage.SQL.Datatype.NVarchar, true, 0, 55);
      public static readonly Sage.SQL.Column Job_Index = new Sage.SQL.Column("Job_Index", Sage.SQL.Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Number = new Sage.SQL.Column("Number", Sage.SQL.Datatype.NVarchar, true, 0, 39);
      public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 215);
      public static readonly Sage.SQL.Column Status = new Sage.SQL.Column("Status", Sage.SQL.Datatype.NVarchar, true, 0, 55);
      public static readonly Sage.SQL.Column Date = new Sage.SQL.Column("Date", Sage.SQL.Datatype.Date, true);
      public static readonly Sage.SQL.Column Total_Estimate = new Sage.SQL.Column("Total_Estimate", Sage.SQL.Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Total_Price = new Sage.SQL.Column("Total_Price", Sage.SQL.Datatype.Decimal, true);
      public static readonly Sage.SQL.Column Change_Order_Number = new Sage.SQL.Column("Change_Order_Number", Sage.SQL.Datatype.NVarchar, true, 0, 39);
      public static readonly Sage.SQL.Column Margin = new Sage.SQL.Column("Margin", Sage.SQL.Datatype.Decimal, true);
      public static readonly Sage.SQL.Column PercentMargin = new Sage.SQL.Column("PercentMargin", Sage.SQL.Datatype.Decimal, true);

      public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
      {
        return GetFromEnum((PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns), columnName, ignoreCase));
      }

      public static Sage.SQL.Column GetFromEnum(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns column)
      {
        switch (column)
        {
          case SQLColumns._Id:
            return ColumnInformation._Id;
          case SQLColumns._RowVersion:
            return ColumnInformation._RowVersion;
          case SQLColumns.Change_Request_Index:
            return ColumnInformation.Change_Request_Index;
          case SQLColumns.Job:
            return ColumnInformation.Job;
          case SQLColumns.Job_Name:
            return ColumnInformation.Job_Name;
          case SQLColumns.Job_Index:
            return ColumnInformation.Job_Index;
          case SQLColumns.Number:
            return ColumnInformation.Number;
          case SQLColumns.Description:
            return ColumnInformation.Description;
          case SQLColumns.Status:
            return ColumnInformation.Status;
          case SQLColumns.Date:
            return ColumnInformation.Date;
          case SQLColumns.Total_Estimate:
            return ColumnInformation.Total_Estimate;
          case SQLColumns.Total_Price:
            return ColumnInformation.Total_Price;
          case SQLColumns.Change_Order_Number:
            return ColumnInformation.Change_Order_Number;
          case SQLColumns.Margin:
            return ColumnInformation.Margin;
          case SQLColumns.PercentMargin:
            return ColumnInformation.PercentMargin;
          default:
            throw new System.InvalidOperationException("Unknown SQL column Name");
        }
      }

      public static Sage.SQL.Column GetFromIndexedEnum(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns column)
      {
        switch (column)
        {
          case IndexedSQLColumns._Id:
            return ColumnInformation._Id;
          case IndexedSQLColumns.Change_Request_Index:
            return ColumnInformation.Change_Request_Index;
          case IndexedSQLColumns.Job:
            return ColumnInformation.Job;
          case IndexedSQLColumns.Job_Name:
            return ColumnInformation.Job_Name;
          case IndexedSQLColumns.Job_Index:
            return ColumnInformation.Job_Index;
          case IndexedSQLColumns.Number:
            return ColumnInformation.Number;
          case IndexedSQLColumns.Description:
            return ColumnInformation.Description;
          case IndexedSQLColumns.Status:
            return ColumnInformation.Status;
          case IndexedSQLColumns.Date:
            return ColumnInformation.Date;
          case IndexedSQLColumns.Total_Estimate:
            return ColumnInformation.Total_Estimate;
          case IndexedSQLColumns.Total_Price:
            return ColumnInformation.Total_Price;
          case IndexedSQLColumns.Change_Order_Number:
            return ColumnInformation.Change_Order_Number;
          case IndexedSQLColumns.Margin:
            return ColumnInformation.Margin;
          case IndexedSQLColumns.PercentMargin:
            return ColumnInformation.PercentMargin;
          default:
            throw new System.InvalidOperationException("Unknown indexed SQL column Name");
        }
      }

    }

    public class WhereTerm : Sage.SQL.WhereTerm
    {
      public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), column).ToString(), op, CastColumn((PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), column), values))
      {
      }
      public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), column).ToString(), op, CastColumn((PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), column), values))
      {
      }

      public WhereTerm(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
      {
      }

      public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values)
      {
      }
    }

    public class WhereTerms : System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerm>
    {
      private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
      public WhereTerms() : base() { }
      public WhereTerms(string dyadicOperator) : base()
      {
        this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
      }
      public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) : base()
      {
        this.dyadic = dyadicOperator;
      }

      public void Add(string columnName, string op, params object[] values)
      {
        this.Add((PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
      }
      public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
      {
        this.Add((PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), columnName), op, false, values);
      }

      public void Add(string columnName, string op, bool caseSensitive, params object[] values)
      {
        this.Add((PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
      }
      public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        this.Add((PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns), columnName), op, caseSensitive, values);
      }

      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns column, string op, params object[] values)
      {
        this.Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
      }

      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
      {
        this.Add(column, op, false, values);
      }
      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
      {
        this.Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
      }
      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
      {
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerm term = new WhereTerm(PJD_DOCUMENT__CHANGE_REQUEST_Thin.ColumnInformation.GetFromIndexedEnum(column), op, values);
        term.CaseSensitive = caseSensitive;
        base.Add(term);
      }

      private List<WhereTerms> innerTerms = new List<WhereTerms>();
      public void Add(WhereTerms inner)
      {
        innerTerms.Add(inner);
      }

      public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
      {
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns sc in columns)
        {
          searchTerms.Add(sc, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(searchTerms);
      }
      public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
      {
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (string sc in columns)
        {
          searchTerms.Add(sc, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(searchTerms);
      }
      public void SearchAllColumns(string criteria, bool caseSensitive)
      {
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
        foreach (PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns sc in Enum.GetValues(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns)))
        {
          searchTerms.Add(sc, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
        }
        this.Add(searchTerms);
      }

      public override string ToString()
      {
        if (this.Count == 0 && innerTerms.Count == 0) { return string.Empty; }
        return string.Format(@"WHERE (({0}))", CreateClause());
      }
      public string CreateClause()
      {
        var where = new List<string>();
        foreach (WhereTerm term in this)
        {
          where.Add(term.ToString());
        }
        foreach (WhereTerms term in innerTerms)
        {
          where.Add(term.CreateClause());
        }
        return string.Format(@"(({0}))", string.Join(string.Format(@") {0} (", dyadic), where));
      }
      public void BindParameters(Sage.SQL.Command command)
      {
        foreach (PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerm term in this)
        {
          term.BindParameters(command);
        }
        foreach (PJD_DOCUMENT__CHANGE_REQUEST_Thin.WhereTerms term in innerTerms)
        {
          term.BindParameters(command);
        }
      }

      public bool NeedsDateNow()
      {
        if (this.Any(term => term.NeedsDateNowDeclaration())) { return true; }
        if (this.innerTerms.Any(t => t.NeedsDateNow())) { return true; }
        return false;
      }
    }

    public class OrderByTerm : Sage.SQL.OrderByTerm
    {
      public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns), columnName).ToString(), direction)
      {
      }

      public OrderByTerm(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns column, string direction) : base(column.ToString(), direction)
      {
      }

      public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns), columnName).ToString(), direction)
      {
      }

      public OrderByTerm(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction)
      {
      }
    }

    public class OrderByTerms : System.Collections.Generic.List<PJD_DOCUMENT__CHANGE_REQUEST_Thin.OrderByTerm>
    {
      public OrderByTerms() : base()
      {
        this.Skip = 0; this.Take = int.MaxValue;
        this.TotalRowCount = 0;
      }
      public OrderByTerms(int skip, int take) : base()
      {
        this.Skip = skip;
        this.Take = take;
      }
      public int Skip { get; set; }
      public int Take { get; protected set; }
      public long TotalRowCount { get; set; }
      public void Add(string columnName)
      {
        this.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
      }

      public void Add(string columnName, string direction)
      {
        this.Add(new OrderByTerm(columnName, direction));
      }

      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns column, string direction = "ASC")
      {
        this.Add(new OrderByTerm(column, direction));
      }

      public void Add(string columnName, Sage.SQL.OrderByDirection direction)
      {
        this.Add(new OrderByTerm(columnName, direction));
      }

      public void Add(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns column, Sage.SQL.OrderByDirection direction)
      {
        this.Add(new OrderByTerm(column, direction));
      }

      public override string ToString()
      {
        if (this.Count == 0)
        {
          return string.Empty;
        }
        string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
        if (this.Skip != 0 || this.Take != int.MaxValue)
        {
          orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
        }
        return orderBy;
      }
    }

    public class SubTable : Sage.SQL.Table
    {
      public SubTable(string name) : base(name)
      {
      }

      public static implicit operator PJD_DOCUMENT__CHANGE_REQUEST_Thin.SubTable(string subTableName)
      {
        return new PJD_DOCUMENT__CHANGE_REQUEST_Thin.SubTable(subTableName);
      }
    }
    public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
    {
      if (mobilePropertyName == "ChangeRequestIndex")
      {
        return "Change_Request_Index";
      }
      if (mobilePropertyName == "JobName")
      {
        return "Job_Name";
      }
      if (mobilePropertyName == "JobIndex")
      {
        return "Job_Index";
      }
      if (mobilePropertyName == "TotalEstimate")
      {
        return "Total_Estimate";
      }
      if (mobilePropertyName == "TotalPrice")
      {
        return "Total_Price";
      }
      return mobilePropertyName;
    }
    public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
    {
      string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
      if (sqlColumnName == "Change_Request_Index")
      {
        return true;
      }
      if (sqlColumnName == "Job_Index")
      {
        return true;
      }
      if (sqlColumnName == "Job_Name")
      {
        return true;
      }
      if (sqlColumnName == "Job")
      {
        return true;
      }
      if (sqlColumnName == "Number")
      {
        return true;
      }
      if (sqlColumnName == "Description")
      {
        return true;
      }
      if (sqlColumnName == "Status")
      {
        return true;
      }
      if (sqlColumnName == "Date")
      {
        return true;
      }
      if (sqlColumnName == "Total_Estimate")
      {
        return true;
      }
      if (sqlColumnName == "Total_Price")
      {
        return true;
      }
      if (sqlColumnName == "Change_Order_Number")
      {
        return true;
      }
      if (sqlColumnName == "Margin")
      {
        return true;
      }
      if (sqlColumnName == "PercentMargin")
      {
        return true;
      }
      return false;
    }

    public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_Thin item, ref int columnIndex)
    {
      item._Id = reader.GetGuid(columnIndex++);
      item._RowVersion = reader.GetByteArray(columnIndex++, 8);
      if (!reader.IsDBNull(columnIndex))
      {
        item.Change_Request_Index = reader.GetDecimal(columnIndex);
      }
      else
      {
        item.Change_Request_Index = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Job = reader.GetString(columnIndex);
      }
      else
      {
        item.Job = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Job_Name = reader.GetString(columnIndex);
      }
      else
      {
        item.Job_Name = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Job_Index = reader.GetDecimal(columnIndex);
      }
      else
      {
        item.Job_Index = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Number = reader.GetString(columnIndex);
      }
      else
      {
        item.Number = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Description = reader.GetString(columnIndex);
      }
      else
      {
        item.Description = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Status = reader.GetString(columnIndex);
      }
      else
      {
        item.Status = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Date = reader.GetDateTime(columnIndex);
      }
      else
      {
        item.Date = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Total_Estimate = reader.GetDecimal(columnIndex);
      }
      else
      {
        item.Total_Estimate = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Total_Price = reader.GetDecimal(columnIndex);
      }
      else
      {
        item.Total_Price = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Change_Order_Number = reader.GetString(columnIndex);
      }
      else
      {
        item.Change_Order_Number = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.Margin = reader.GetDecimal(columnIndex);
      }
      else
      {
        item.Margin = null;
      }
      ++columnIndex;
      if (!reader.IsDBNull(columnIndex))
      {
        item.PercentMargin = reader.GetDecimal(columnIndex);
      }
      else
      {
        item.PercentMargin = null;
      }
      ++columnIndex;
      reader.Command.Transaction.EnrollRecord(item);
    }
    public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_Thin item)
    {
      int columnIndex = 0;
      PJD_DOCUMENT__CHANGE_REQUEST_Thin.Read(reader, item, ref columnIndex);
    }
    public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__CHANGE_REQUEST_Thin.PrimaryKeyContainer result)
    {
      while (reader.Read())
      {
        int columnIndex = 0;
        PJD_DOCUMENT__CHANGE_REQUEST_Thin item = new PJD_DOCUMENT__CHANGE_REQUEST_Thin();
        item.Database = reader.Command.Transaction.Connection.Database;
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.Read(reader, item, ref columnIndex);
        result.Add(item._Id, item);
      }
      result._Dirty = false;
    }
    public static void Read(Sage.SQL.Reader reader, List<PJD_DOCUMENT__CHANGE_REQUEST_Thin> orderedResult)
    {
      while (reader.Read())
      {
        int columnIndex = 0;
        PJD_DOCUMENT__CHANGE_REQUEST_Thin item = new PJD_DOCUMENT__CHANGE_REQUEST_Thin();
        item.Database = reader.Command.Transaction.Connection.Database;
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.Read(reader, item, ref columnIndex);
        orderedResult.Add(item);
      }
    }
    static object[] CastColumn(PJD_DOCUMENT__CHANGE_REQUEST_Thin.IndexedSQLColumns column, object[] values)
    {
      List<object> results = new List<object>(values.Length);
      foreach (object val in values)
      {
        switch (column)
        {
          case IndexedSQLColumns.Change_Request_Index:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case IndexedSQLColumns.Job:
            results.Add(System.Convert.ToString(val));
            break;
          case IndexedSQLColumns.Job_Name:
            results.Add(System.Convert.ToString(val));
            break;
          case IndexedSQLColumns.Job_Index:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case IndexedSQLColumns.Number:
            results.Add(System.Convert.ToString(val));
            break;
          case IndexedSQLColumns.Description:
            results.Add(System.Convert.ToString(val));
            break;
          case IndexedSQLColumns.Status:
            results.Add(System.Convert.ToString(val));
            break;
          case IndexedSQLColumns.Date:
            results.Add(System.Convert.ToDateTime(val));
            break;
          case IndexedSQLColumns.Total_Estimate:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case IndexedSQLColumns.Total_Price:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case IndexedSQLColumns.Change_Order_Number:
            results.Add(System.Convert.ToString(val));
            break;
          case IndexedSQLColumns.Margin:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case IndexedSQLColumns.PercentMargin:
            results.Add(System.Convert.ToDecimal(val));
            break;
          default:
            results.Add(val);
            break;
        }
      }
      return results.ToArray();
    }
    static object[] CastColumn(PJD_DOCUMENT__CHANGE_REQUEST_Thin.SQLColumns column, object[] values)
    {
      List<object> results = new List<object>(values.Length);
      foreach (object val in values)
      {
        switch (column)
        {
          case SQLColumns._Id:
            results.Add(Guid.Parse(val.ToString()));
            break;
          case SQLColumns.Change_Request_Index:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case SQLColumns.Job:
            results.Add(System.Convert.ToString(val));
            break;
          case SQLColumns.Job_Name:
            results.Add(System.Convert.ToString(val));
            break;
          case SQLColumns.Job_Index:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case SQLColumns.Number:
            results.Add(System.Convert.ToString(val));
            break;
          case SQLColumns.Description:
            results.Add(System.Convert.ToString(val));
            break;
          case SQLColumns.Status:
            results.Add(System.Convert.ToString(val));
            break;
          case SQLColumns.Date:
            results.Add(System.Convert.ToDateTime(val));
            break;
          case SQLColumns.Total_Estimate:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case SQLColumns.Total_Price:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case SQLColumns.Change_Order_Number:
            results.Add(System.Convert.ToString(val));
            break;
          case SQLColumns.Margin:
            results.Add(System.Convert.ToDecimal(val));
            break;
          case SQLColumns.PercentMargin:
            results.Add(System.Convert.ToDecimal(val));
            break;
          default:
            results.Add(val);
            break;
        }
      }
      return results.ToArray();
    }
  }
}
