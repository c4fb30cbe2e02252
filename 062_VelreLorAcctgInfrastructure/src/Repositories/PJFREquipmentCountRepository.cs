/*
 * Reads and writes equipment count rows stored as record number 2 inside the FIELDREPORTS.PJF data
 * file. Each call builds its own GenericRecord from the folder and file number set by OpenSession,
 * plus a data mapper created once per repository. With a file number of 0, Get returns null,
 * GetFieldLength returns 0, and Add, Remove and Update do nothing. Update checks DateTimeStamp
 * before writing, and GetObservationCount walks key 6 to count one field report's rows.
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
  public class PJFREquipmentCountRepository : RepositoryBase<PJFREquipmentCount, PJFREquipmentCountKey>, IPJFREquipmentCountRepository, IObservationCountRepository
  {
    private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFREquipmentCountRepository";
    /// <summary>
    /// Record number within FIELDREPORTS.PJF. Every GenericRecord built here passes the literal 2,
    /// while the event and extra count repositories use 3 and 4 on the same file.
    /// </summary>
    private const int RecordNum = 2;
    private PJFREquipmentCountDataMapper _dataMapper;
    
    /// <summary>
    /// Sets no data folder or file number; OpenSession supplies them.
    /// </summary>
    public PJFREquipmentCountRepository()
    {
    }

    public PJFREquipmentCountRepository(IPervasiveConnect connection)
    {
      this.OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
    }

    public override void OpenSession(string dataFolder, int fileNum)
    {
      this._dataFolder = new DataFolder(dataFolder, 0, "", "");
      this._fileNum = fileNum;
    }

    /// <summary>
    /// Finds the row by primary key (key 0). Returns null when no file is set or nothing matches,
    /// and tags a found entity with this repository's qualified name.
    /// </summary>
    public override PJFREquipmentCount Get(PJFREquipmentCountKey key)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFREquipmentCount> rec = new GenericRecord<PJFREquipmentCount>(this._fileNum, this._dataFolder, 2, this.DataMapper, null);
        rec.Data = new PJFREquipmentCount { PrimaryKey = key };
        if (rec.FetchEQ(0, false))
        {
          rec.Data.RepositoryQualifiedName = "VelreLor.AcctgInfrastructure.Repositories.PJFREquipmentCountRepository";
          return rec.Data;
        }
      }
      return null;
    }

    public override void Add(PJFREquipmentCount entity)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFREquipmentCount> rec = new GenericRecord<PJFREquipmentCount>(this._fileNum, this._dataFolder, 2, this.DataMapper, null);
        rec.Data = entity;
        rec.Insert();
        // Re-reads by primary key to confirm the insert landed; if that read fails, a
        // DataException is raised.
        if (rec.FetchEQ(0, false))
          return;
        throw new DataException(string.Format("Data Conflict: PJFREquipmentCount could not be added.", Array.Empty<object>()));
      }
    }

    public override void Remove(PJFREquipmentCountKey key)
    {
      if (this._fileNum != 0)
      {
        GenericRecord<PJFREquipmentCount> rec = new GenericRecord<PJFREquipmentCount>(this._fileNum, this._dataFolder, 2, this.DataMapper, null);
        rec.Data = new PJFREquipmentCount { PrimaryKey = key };
        if (!rec.FetchEQ(0, true))
          return;
        rec.Delete();
      }
    }

    /// <summary>
    /// The stored row is fetched with the flag set to true, as Remove does before Delete, and is
    /// overwritten only if its DateTimeStamp equals the entity's. If the entity holds stamp A and
    /// the file holds B, locks are released and the stored row travels with the exception. A
    /// missing row throws with null.
    /// </summary>
    public override void Update(PJFREquipmentCount entity)
    {
      if (this._fileNum == 0)
        return;
      GenericRecord<PJFREquipmentCount> rec = new GenericRecord<PJFREquipmentCount>(this._fileNum, this._dataFolder, 2, this.DataMapper, null);
      rec.Data = new PJFREquipmentCount { PrimaryKey = entity.PrimaryKey };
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
          throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFREquipmentCount has changed.", Array.Empty<object>()), rec.Data);
        }
      }
      else
        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFREquipmentCount has changed.", Array.Empty<object>()), null);
    }

    /// <summary>
    /// Maps the property to its field name, finds that field in the record dictionary and returns
    /// its length. Any failure, such as an unknown property, yields 0.
    /// </summary>
    public ushort GetFieldLength<PJFREquipmentCount>(string propertyName)
    {
      ushort fieldLength = 0;
      if (this._fileNum != 0)
      {
        try
        {
          GenericRecord<PJFREquipmentCount> genericRecord = new GenericRecord<PJFREquipmentCount>(this._fileNum, this._dataFolder, 2, this.DataMapper, null);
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
    /// Readies a new entity for Add by giving it this repository's name and the Add edited state.
    /// </summary>
    public override void Initialize(PJFREquipmentCount entity)
    {
      entity.RepositoryQualifiedName = this.QualifiedName;
      entity.EditedState = EditedState.Add;
    }

    public override string QualifiedName
    {
      get
      {
        return "VelreLor.AcctgInfrastructure.Repositories.PJFREquipmentCountRepository";
      }
    }

    /// <summary>
    /// Built on first use, then shared by every record object this instance creates.
    /// </summary>
    private PJFREquipmentCountDataMapper DataMapper
    {
      get
      {
        PJFREquipmentCountDataMapper equipmentCountDataMapper;
        if ((equipmentCountDataMapper = this._dataMapper) == null)
          equipmentCountDataMapper = this._dataMapper = new PJFREquipmentCountDataMapper();
        return equipmentCountDataMapper;
      }
    }
    
    /// <summary>
    /// Loads the whole field report into a list and counts it. Throws NotImplementedException when
    /// no file number is set.
    /// </summary>
    public int GetObservationCount(double frid)
    {
      return this.GetListByFieldReport(frid).Count<PJFREquipmentCount>();
    }

    private IEnumerable<PJFREquipmentCount> GetListByFieldReport(double fieldReportIndex)
    {
      if (this._fileNum == 0)
        throw new NotImplementedException();
      List<PJFREquipmentCount> pjfrEquipmentCountList = new List<PJFREquipmentCount>();
      GenericRecord<PJFREquipmentCount> genericRecord = new GenericRecord<PJFREquipmentCount>(this._fileNum, this._dataFolder, 2, this.DataMapper, null);
      genericRecord.Data = new PJFREquipmentCount()
      {
        Field_Report_Index = fieldReportIndex
      };
      bool result = genericRecord.FetchGE(6, false);
      // The loop stops at the first row whose index differs, using an exact double comparison.
      // With rows indexed 5, 5, 7 and frid 5, two are collected.
      while (result && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
      {
        pjfrEquipmentCountList.Add(genericRecord.Data);
        // A fresh object before each FetchNext keeps the next fetch from filling the one already
        // held in the list.
        genericRecord.Data = new PJFREquipmentCount();
        result = genericRecord.FetchNext(6, false);
      }
      return pjfrEquipmentCountList;
    }
  }
}
