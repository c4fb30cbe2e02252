/*
 * Reads and writes extra count rows stored as record number 4 inside FIELDREPORTS.PJF. Each call
 * creates a GenericRecord over the folder and file number that OpenSession keeps, with one data
 * mapper made on first use. When the file number is 0, Get returns null, GetFieldLength returns 0,
 * and Add, Remove and Update return without effect. Update refuses stale entities by
 * DateTimeStamp, and GetObservationCount counts one field report's rows along key 8.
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
  public class PJFRExtraCountRepository : RepositoryBase<PJFRExtraCount, PJFRExtraCountKey>, IPJFRExtraCountRepository, IObservationCountRepository
  {
    private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRExtraCountRepository";
    /// <summary>
    /// Record number given as the literal 4 to every GenericRecord in this class; equipment and
    /// event counts share the file at 2 and 3.
    /// </summary>
    private const int RecordNum = 4;
    private PJFRExtraCountDataMapper _dataMapper;
    
    /// <summary>
    /// Builds the full list for the field report and returns its size. With file number 0 this
    /// throws NotImplementedException.
    /// </summary>
    public int GetObservationCount(double frid)
    {
      return this.GetListByFieldReport(frid).Count<PJFRExtraCount>();
    }

    private IEnumerable<PJFRExtraCount> GetListByFieldReport(double fieldReportIndex)
    {
      if (this._fileNum == 0)
        throw new NotImplementedException();
      List<PJFRExtraCount> pjfrExtraCountList = new List<PJFRExtraCount>();
      GenericRecord<PJFRExtraCount> genericRecord = new GenericRecord<PJFRExtraCount>(this._fileNum, this._dataFolder, 4, this.DataMapper, null);
      genericRecord.Data = new PJFRExtraCount()
      {
        Field_Report_Index = fieldReportIndex
      };
      bool result = genericRecord.FetchGE(8, false);
      // Stops at the first row whose index is not exactly equal as a double. Rows indexed 4, 6, 6
      // searched with frid 4 give a count of 1.
      while (result && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
      {
        pjfrExtraCountList.Add(genericRecord.Data);
        // A new object is assigned before FetchNext so the next read does not fill the entity
        // already stored in the list.
        genericRecord.Data = new PJFRExtraCount();
        result = genericRecord.FetchNext(8, false);
      }
      return pjfrExtraCountList;
    }

    /// <summary>
    /// Folder and file number stay unset until OpenSession is called.
    /// </summary>
    public PJFRExtraCountRepository()
    {
    }

    public PJFRExtraCountRepository(IPervasiveConnect connection)
    {
      this.OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
    }

    public override void OpenSession(string dataFolder, int fileNum)
    {
      this._dataFolder = new DataFolder(dataFolder, 0, "", "");
      this._fileNum = fileNum;
    }

    /// <summary>
    /// Looks up key 0 with the given primary key. A found entity gets the repository name;
    /// otherwise the result is null.
    /// </summary>
    public override PJFRExtraCount Get(PJFRExtraCountKey key)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFRExtraCount> rec = new GenericRecord<PJFRExtraCount>(this._fileNum, this._dataFolder, 4, this.DataMapper, null);
        rec.Data = new PJFRExtraCount { PrimaryKey = key };
        if (rec.FetchEQ(0, false))
        {
          rec.Data.RepositoryQualifiedName = "VelreLor.AcctgInfrastructure.Repositories.PJFRExtraCountRepository";
          return rec.Data;
        }
      }
      return null;
    }

    public override void Add(PJFRExtraCount entity)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFRExtraCount> rec = new GenericRecord<PJFRExtraCount>(this._fileNum, this._dataFolder, 4, this.DataMapper, null);
        rec.Data = entity;
        rec.Insert();
        // Read-back on key 0 verifies the insert; a miss raises DataException.
        if (rec.FetchEQ(0, false))
          return;
        throw new DataException(string.Format("Data Conflict: PJFRExtraCount could not be added.", Array.Empty<object>()));
      }
    }

    public override void Remove(PJFRExtraCountKey key)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFRExtraCount> rec = new GenericRecord<PJFRExtraCount>(this._fileNum, this._dataFolder, 4, this.DataMapper, null);
        rec.Data = new PJFRExtraCount { PrimaryKey = key };
        if (!rec.FetchEQ(0, true))
          return;
        rec.Delete();
      }
    }

    /// <summary>
    /// The row is fetched with the flag true and replaced only when its DateTimeStamp matches the
    /// entity's. A differing stamp releases all locks and throws with the stored row attached, and
    /// an absent row throws with null.
    /// </summary>
    public override void Update(PJFRExtraCount entity)
    {
      if (this._fileNum == 0)
        return;
      GenericRecord<PJFRExtraCount> rec = new GenericRecord<PJFRExtraCount>(this._fileNum, this._dataFolder, 4, this.DataMapper, null);
      rec.Data = new PJFRExtraCount { PrimaryKey = entity.PrimaryKey };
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
          throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRExtraCount has changed.", Array.Empty<object>()), rec.Data);
        }
      }
      else
        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRExtraCount has changed.", Array.Empty<object>()), null);
    }

    /// <summary>
    /// Looks up the property's field through the mapper and record dictionary and returns its
    /// length. Any error yields 0.
    /// </summary>
    public ushort GetFieldLength<PJFRExtraCount>(string propertyName)
    {
      ushort fieldLength = 0;
      if (this._fileNum != 0)
      {
        try
        {
          GenericRecord<PJFRExtraCount> genericRecord = new GenericRecord<PJFRExtraCount>(this._fileNum, this._dataFolder, 4, this.DataMapper, null);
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
    /// Sets the repository name and EditedState.Add on an entity about to be added.
    /// </summary>
    public override void Initialize(PJFRExtraCount entity)
    {
      entity.RepositoryQualifiedName = this.QualifiedName;
      entity.EditedState = EditedState.Add;
    }

    public override string QualifiedName
    {
      get
      {
        return "VelreLor.AcctgInfrastructure.Repositories.PJFRExtraCountRepository";
      }
    }

    /// <summary>
    /// Lazily created, then reused for every record this instance builds.
    /// </summary>
    private PJFRExtraCountDataMapper DataMapper
    {
      get
      {
        PJFRExtraCountDataMapper extraCountDataMapper;
        if ((extraCountDataMapper = this._dataMapper) == null)
          extraCountDataMapper = this._dataMapper = new PJFRExtraCountDataMapper();
        return extraCountDataMapper;
      }
    }
  }
}
