/*
 * Reads and writes event count rows stored as record number 3 inside FIELDREPORTS.PJF, using a
 * GenericRecord built per call from the folder and file number OpenSession stores. A single lazily
 * built data mapper is shared across calls. A file number of 0 makes Get return null,
 * GetFieldLength return 0, and Add, Remove and Update do nothing. Update compares DateTimeStamp
 * before writing, and GetObservationCount scans key 7 for one field report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
  public class PJFREventCountRepository : RepositoryBase<PJFREventCount, PJFREventCountKey>, IPJFREventCountRepository, IObservationCountRepository
  {
    private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFREventCountRepository";
    /// <summary>
    /// Record number passed as the literal 3 to every GenericRecord here; the same file holds
    /// equipment counts at 2 and extra counts at 4.
    /// </summary>
    private const int RecordNum = 3;
    private PJFREventCountDataMapper _dataMapper;
    
    /// <summary>
    /// Counts the list built below. A file number of 0 ends in NotImplementedException rather than
    /// a zero count.
    /// </summary>
    public int GetObservationCount(double frid)
    {
      return this.GetListByFieldReport(frid).Count<PJFREventCount>();
    }

    private IEnumerable<PJFREventCount> GetListByFieldReport(double fieldReportIndex)
    {
      if (this._fileNum == 0)
        throw new NotImplementedException();
      List<PJFREventCount> pjfrEventCountList = new List<PJFREventCount>();
      GenericRecord<PJFREventCount> genericRecord = new GenericRecord<PJFREventCount>(this._fileNum, this._dataFolder, 3, this.DataMapper, null);
      genericRecord.Data = new PJFREventCount()
      {
        Field_Report_Index = fieldReportIndex
      };
      bool result = genericRecord.FetchGE(7, false);
      // Collection ends at the first row with a different index, compared exactly as doubles. For
      // indexes 9, 9, 9, 10 and frid 9 the count is 3.
      while (result && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
      {
        pjfrEventCountList.Add(genericRecord.Data);
        // Swapping in a new object before FetchNext stops the next read from filling an entry
        // already added.
        genericRecord.Data = new PJFREventCount();
        result = genericRecord.FetchNext(7, false);
      }
      return pjfrEventCountList;
    }

    /// <summary>
    /// Leaves folder and file number unset until OpenSession runs.
    /// </summary>
    public PJFREventCountRepository()
    {
    }

    public PJFREventCountRepository(IPervasiveConnect connection)
    {
      this.OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
    }

    public override void OpenSession(string dataFolder, int fileNum)
    {
      this._dataFolder = new DataFolder(dataFolder, 0, "", "");
      this._fileNum = fileNum;
    }

    /// <summary>
    /// Primary-key lookup on key 0. A match is tagged with the repository name; no file or no match
    /// gives null.
    /// </summary>
    public override PJFREventCount Get(PJFREventCountKey key)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFREventCount> rec = new GenericRecord<PJFREventCount>(this._fileNum, this._dataFolder, 3, this.DataMapper, null);
        rec.Data = new PJFREventCount { PrimaryKey = key };
        if (rec.FetchEQ(0, false))
        {
          rec.Data.RepositoryQualifiedName = "VelreLor.AcctgInfrastructure.Repositories.PJFREventCountRepository";
          return rec.Data;
        }
      }
      return null;
    }

    public override void Add(PJFREventCount entity)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFREventCount> rec = new GenericRecord<PJFREventCount>(this._fileNum, this._dataFolder, 3, this.DataMapper, null);
        rec.Data = entity;
        rec.Insert();
        // Confirms the insert by reading it back on key 0; if it cannot be read back, a
        // DataException is thrown.
        if (rec.FetchEQ(0, false))
          return;
        throw new DataException(string.Format("Data Conflict: PJFREventCount could not be added.", Array.Empty<object>()));
      }
    }

    public override void Remove(PJFREventCountKey key)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFREventCount> rec = new GenericRecord<PJFREventCount>(this._fileNum, this._dataFolder, 3, this.DataMapper, null);
        rec.Data = new PJFREventCount { PrimaryKey = key };
        if (!rec.FetchEQ(0, true))
          return;
        rec.Delete();
      }
    }

    /// <summary>
    /// The write goes ahead only when the stored DateTimeStamp equals the entity's. On a mismatch,
    /// all record locks are released and the stored row is attached to the thrown exception; if no
    /// row matches the key, the exception carries null.
    /// </summary>
    public override void Update(PJFREventCount entity)
    {
      if (this._fileNum == 0)
        return;
      GenericRecord<PJFREventCount> rec = new GenericRecord<PJFREventCount>(this._fileNum, this._dataFolder, 3, this.DataMapper, null);
      rec.Data = new PJFREventCount { PrimaryKey = entity.PrimaryKey };
      if (rec.FetchEQ(0, true))
      {
        if (rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
        {
          rec.Data = entity;
          rec.Update();
          rec.FetchEQ(0, false);
        }
        else
        {
          rec.UnlockAllRecords();
          throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFREventCount has changed.", Array.Empty<object>()), rec.Data);
        }
      }
      else
        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFREventCount has changed.", Array.Empty<object>()), null);
    }

    /// <summary>
    /// Resolves the property through the mapper to a field number in the record dictionary and
    /// returns that field's length. Any exception along the way leaves the result at 0.
    /// </summary>
    public ushort GetFieldLength<PJFREventCount>(string propertyName)
    {
      ushort fieldLength = 0;
      if (this._fileNum != 0)
      {
        try
        {
          GenericRecord<PJFREventCount> genericRecord = new GenericRecord<PJFREventCount>(this._fileNum, this._dataFolder, 3, this.DataMapper, null);
          int fieldNum = genericRecord.Dictionary.GetFieldNum(this.DataMapper.GetFieldMapping(propertyName));
          fieldLength = (ushort) genericRecord.Dictionary.GetFieldDef(fieldNum).FieldLength;
        }
        catch (Exception ex)
        {
        }
      }
      return fieldLength;
    }

    /// <summary>
    /// Marks a new entity for Add with the repository name and EditedState.Add.
    /// </summary>
    public override void Initialize(PJFREventCount entity)
    {
      entity.RepositoryQualifiedName = this.QualifiedName;
      entity.EditedState = EditedState.Add;
    }

    public override string QualifiedName
    {
      get
      {
        return "VelreLor.AcctgInfrastructure.Repositories.PJFREventCountRepository";
      }
    }

    /// <summary>
    /// Created once per repository instance and reused by all record objects.
    /// </summary>
    private PJFREventCountDataMapper DataMapper
    {
      get
      {
        PJFREventCountDataMapper eventCountDataMapper;
        if ((eventCountDataMapper = this._dataMapper) == null)
          eventCountDataMapper = this._dataMapper = new PJFREventCountDataMapper();
        return eventCountDataMapper;
      }
    }
  }
}
