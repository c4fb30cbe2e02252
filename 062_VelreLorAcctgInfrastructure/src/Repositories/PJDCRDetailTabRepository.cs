/*
 * Reads and writes change-request detail records (record number 0x12) in the DOCUMENT.PJD data
 * file, and answers field-metadata questions about them. OpenSession stores the data folder and
 * file number. Every later method builds a fresh GenericRecord over that shared state. A file
 * number of zero turns reads into null, false or empty results and turns writes into no-ops.
 * Property names are translated to stored field names through a lazily built data mapper. Field
 * definitions are cached per property, and lookup exceptions are swallowed so callers get default
 * objects instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
  public class PJDCRDetailTabRepository :
    RepositoryBase<PJDCRDetailTab, PJDCRDetailTabKey>, IPJDCRDetailTabRepository
  {
    private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDCRDetailTabRepository";
    /// <summary>
    /// Record number passed to every GenericRecord this repository creates.
    /// </summary>
    private const int RecordNum = 0x12;
    private PJDCRDetailTabDataMapper _dataMapper;
    /// <summary>
    /// Holds field definitions only for successful lookups, so a failed lookup is retried on each
    /// call.
    /// </summary>
    private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
    
    /// <summary>
    /// Display labels used by GetHumanReadableDescription; a property missing from this table
    /// yields null.
    /// </summary>
    public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
    {
        {"Change_Request_Index", "Change Request Index"},
        {"Type", "Type"},
        {"Job_Index", "Job Index"},
        {"Contract", "Contract"},
        {"Contract_Item", "Contract Item"},
        {"Job", "Job"},
        {"Extra", "Extra"},
        {"Change_Order_Index", "Change Order Index"},
        {"Sequence", "Sequence"},
        {"RFI_Index", "RFI Index"},
        {"Status", "Status"},
        {"Approved_Price", "Approved Price"},
        {"Response_Due_Date", "Response Due Date"},
        {"Urgency", "Urgency"},
        {"Start_On_Date", "Start On Date"},
        {"Reason", "Reason"},
        {"Proceed_or_Approval_Date", "Proceed or Approval Date"},
        {"Completed_On", "Completed On"},
        {"Internal", "Internal"},
        {"Spec_Section", "Spec. Section"},
        {"Work_Order", "Work Order"},
        {"Cr_Misc", "Cr Misc."},
        {"Cr_Misc_Date", "Cr Misc. Date"},
        {"Cr_Misc_Text", "Cr Misc. Text"},
        {"Cr_Misc_List", "Cr Misc. List"},
        {"Cr_Misc_Amount", "Cr Misc. Amount"},
        {"Operator_Stamp", "Operator Stamp"},
        {"Row_ID", "Row ID"},
        {"Row_Version", "Row Version"}
    };

    /// <summary>
    /// Leaves the session unopened; OpenSession must be called before the record methods can reach
    /// the file.
    /// </summary>
    public PJDCRDetailTabRepository()
    {
    }

    public PJDCRDetailTabRepository(IPervasiveConnect connection)
    {
      // If the connection reports file number zero for DOCUMENT.PJD, every method below becomes a
      // no-op or returns an empty result.
      OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
    }

    /// <summary>
    /// Replaces the folder and file number used by all later calls, so it also retargets an
    /// existing repository.
    /// </summary>
    public override void OpenSession(string dataFolder, int fileNum)
    {
      _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.NoCursor, "", "");
      _fileNum = fileNum;
    }

    public bool Exists(PJDCRDetailTabKey key)
    {
      if (_fileNum == 0)
        return false;

      // Only the primary key is set; the other fields of the probe entity are irrelevant to the
      // existence check.
      var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PJDCRDetailTab {PrimaryKey = key}};
      return record.Exists(0, false);
    }

    public override PJDCRDetailTab Get(PJDCRDetailTabKey key)
    {
      if (_fileNum != 0)
      {
        var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PJDCRDetailTab {PrimaryKey = key}};
        if (record.FetchEQ(0, false))
        {
          // Tags the fetched entity with this repository's name, the same value Initialize
          // assigns.
          record.Data.RepositoryQualifiedName = QName;
          return record.Data;
        }
      }
      return null;
    }

    public override void Add(PJDCRDetailTab entity)
    {
      if (_fileNum == 0)
        return;

      // Row_ID is cleared before insert, so a caller-supplied Row_ID is never written by Add.
      entity.Row_ID = null;
      var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
      
      record.Insert();
      // Reads the key back after Insert; if the record cannot be found, the insert is reported as
      // a DataException.
      if (!record.FetchEQ(0, false))
        throw new DataException(string.Format("Data Conflict: PJDCRDetailTab could not be added."));
    }

    public override void Remove(PJDCRDetailTabKey key)
    {
      if (_fileNum != 0)
      {
        var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PJDCRDetailTab {PrimaryKey = key}};
        // Removing a key that does not exist is silently ignored.
        if (record.Exists(0, true))
          record.Delete();
      }
    }

    public override void Update(PJDCRDetailTab entity)
    {
      if (_fileNum == 0)
        return;

      var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper)
      {
        Data = new PJDCRDetailTab {PrimaryKey = entity.PrimaryKey}
      };
      // Fetches with the flag set to true; both conflict paths below call UnlockAllRecords before
      // throwing.
      if (record.FetchEQ(0, true))
      {
        // Optimistic concurrency: a stored stamp that differs from the caller's copy means the
        // record was saved by someone else after the caller read it.
        if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
        {
          record.UnlockAllRecords();
          throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
        }

        // Row_ID must match the stored row, so Update cannot repoint an entity at a different row.
        if (!record.Data.Row_ID.Equals(entity.Row_ID))
        {
          record.UnlockAllRecords();
          throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
        }

        // The caller's entity replaces the fetched data wholesale, so all its fields are written,
        // not just changed ones.
        record.Data = entity;
        record.Update();
        record.FetchEQ(0, false); // to sync the Data with what is saved in the database, namely DateTimeStamp
      }
      else
        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJDCRDetailTab does not exist."), null);
    }

    public ushort GetFieldLength(string propertyName)
    {
      // If the lookup failed, this is the length of a default FieldDef.
      return (ushort)GetFieldDef(propertyName).FieldLength;
    }

    public FieldDef GetFieldDef(string propertyName)
    {
      if (_fieldDefs.ContainsKey(propertyName))
        return _fieldDefs[propertyName];

      var fDef = new FieldDef();
      if (_fileNum != 0)
      {
        try
        {
          var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper);
          // Map vanilla field name if client extension is used
          var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
          // The dictionary is queried by the mapped name, while the cache below is keyed by the
          // caller's property name.
          var fieldNum = record.Dictionary.GetFieldNum(mappedFieldName);
          fDef = record.Dictionary.GetFieldDef(fieldNum);
          _fieldDefs.Add(propertyName, fDef);
        }
        catch (Exception)
        {
          //No null check available to stop exceptions so will secretly error out here!
        }
      }
      return fDef;
    }

    public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
    {
      // Returned unchanged when the file number is zero or the lookup throws.
      var ia = new ItemAlpha();
      if (_fileNum != 0)
      {
        try
        {
          var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper);
          // Map vanilla field name if client extension is used
          var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
          var fieldNum = record.Dictionary.GetFieldNum(mappedFieldName);
          ia = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
          // Stamps field, file and item identifiers so the caller can trace the value back to its
          // source.
          ia.FieldID = fieldNum;
          ia.FileID = _fileNum;
          ia.ItemID = itemNumber;
        }
        catch (Exception)
        {
          //No null check available to stop exceptions so will secretly error out here!
        }
      }
      return ia;
    }

    public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
    {
      var returnValue = new List<ItemAlpha>();
      if (_fileNum != 0)
      {
        try
        {
          var record = new GenericRecord<PJDCRDetailTab>(_fileNum, _dataFolder, RecordNum, DataMapper);
          // Map vanilla field name if client extension is used
          var mappedFieldName = DataMapper.GetFieldMapping(propertyName);
          var fieldNum = record.Dictionary.GetFieldNum(mappedFieldName);
          var fd = record.Dictionary.GetFieldDef(fieldNum);
          // Items are 1-based and inclusive: NumItems 3 yields items 1, 2 and 3. If a lookup
          // throws partway, the items gathered so far are still returned.
          for (var i = 1; i <= fd.NumItems; i++)
          {
            var ia = record.Dictionary.GetItemAlpha(fieldNum, i);
            ia.FieldID = fieldNum;
            ia.FileID = _fileNum;
            ia.ItemID = i;
            returnValue.Add(ia);
          }
        }
        catch (Exception)
        {
          //No null check available to stop exceptions so will secretly error out here!
        }
      }
      return returnValue;
    }

    public string GetHumanReadableDescription(string propertyName)
    {
      // Dictionary.TryGetValue rejects a null key, so the null check here only makes that failure
      // explicit.
      if (propertyName == null) throw new ArgumentNullException("propertyName");
      string humanReadable;
      PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out humanReadable);
      return humanReadable;
    }

    public override void Initialize(PJDCRDetailTab entity)
    {
      // Marks the entity as Saved, matching the state of a record read from the file.
      entity.RepositoryQualifiedName = QualifiedName;
      entity.EditedState = EditedState.Saved;
    }
    
    public string GetFieldNameForProperty(string propertyName)
    {
      return DataMapper.GetFieldMapping(propertyName);
    }

    public override string QualifiedName
    {
      get { return QName; }
    }

    private PJDCRDetailTabDataMapper DataMapper
    {
      // Built on first use and given GetFieldDef as a callback, so the mapper and the repository
      // depend on each other.
      get { return _dataMapper ?? (_dataMapper = new PJDCRDetailTabDataMapper(GetFieldDef)); }
    }
  }
}
