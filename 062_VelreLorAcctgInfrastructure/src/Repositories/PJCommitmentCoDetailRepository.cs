/*
 * Reads and writes PJCommitmentCoDetail records in the file that the connection resolves for
 * "DOCUMENT.PJD". Each operation builds a new GenericRecord from the stored file number and data
 * folder, seeds its Data with a key or entity, and works through index 0. A file number of zero
 * turns every record operation into a no-op: reads return null, false or an empty result, and
 * writes return silently. Field metadata comes from the record dictionary, using the data mapper
 * to turn property names into stored field names. Field definitions are cached per property, and
 * the lazily built mapper itself calls back into GetFieldDef.
 */
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
  public class PJCommitmentCoDetailRepository : RepositoryBase<PJCommitmentCoDetail, PJCommitmentCoDetailKey>, IPJCommitmentCoDetailRepository
  {
    /// <summary>
    /// Stamped onto entities returned by both Get overloads and returned by QualifiedName, so it is
    /// what Initialize assigns as well.
    /// </summary>
    private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJCommitmentCoDetailRepository";
    private const int RecordNum = 25;
    /// <summary>
    /// Stays null until the DataMapper property first builds it.
    /// </summary>
    private PJCommitmentCoDetailDataMapper _dataMapper;

    /// <summary>
    /// Get a PJCommitmentCoDetail object
    /// </summary>
    public PJCommitmentCoDetail Get(double key)
    {
      // A zero file number means no file was resolved, so the lookup yields null instead of
      // touching storage.
      if (this._fileNum != 0)
      {
        // Only CommitmentCODetailIndx is seeded, so the index 0 lookup here relies on that field
        // alone. The PrimaryKey overload below seeds the whole key.
        var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
        { Data = new PJCommitmentCoDetail { CommitmentCODetailIndx = key } };

        if (rec.FetchEQ(0, false))
        {
          rec.Data.RepositoryQualifiedName = QName;
          return rec.Data;
        }
      }
      return null;
    }

      /// <summary>
      /// Removes a PJCommitmentCoDetail object
      /// </summary>
      public void Remove(double key)
      {
        if (this._fileNum != 0)
        {
          var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
          { Data = new PJCommitmentCoDetail { CommitmentCODetailIndx = key } };

          // Unlike the read path, this fetch passes true before deleting. A missing record is not
          // an error; nothing happens.
          if (rec.FetchEQ(0, true))
            rec.Delete();
        }
      }


    /// <summary>
    /// Keyed by property name. It holds only lookups that succeeded, so a failed lookup is retried
    /// on every call.
    /// </summary>
    private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();


    /// <summary>
    /// Display labels for each entity property. Lookups use the dictionary's default case-sensitive
    /// string comparison, so "jobindex" finds nothing.
    /// </summary>
    public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> {
    {  "CommitmentCODetailIndx" , "Commitment CO Detail Indx" },
    {  "CommitmentCOIndex" , "Commitment CO Index" },
    {  "Description" , "Description" },
    {  "Units" , "Units" },
    {  "UnitCost" , "Unit Cost" },
    {  "UnitDescription" , "Unit Description" },
    {  "TaxGroup" , "Tax Group" },
    {  "PreTaxAmount" , "Pre Tax Amount" },
    {  "Tax" , "Tax" },
    {  "Amount" , "Amount" },
    {  "JobIndex" , "Job Index" },
    {  "Job" , "Job" },
    {  "Extra" , "Extra" },
    {  "CostCode" , "Cost Code" },
    {  "Category" , "Category" },
    {  "ReferenceNo" , "Reference No." },
    {  "PriceDate" , "Price Date" },
    {  "SourceType" , "Source Type" },
    {  "SourceNumber" , "Source Number" },
    {  "Reason" , "Reason" },
    {  "BackCharge" , "Back Charge" },
    {  "MiscText" , "Misc. Text" },
    {  "MiscDate" , "Misc. Date" },
    {  "MiscList" , "Misc. List" },
    {  "MiscAmount" , "Misc. Amount" },
    {  "CommitmentItemIndex" , "Commitment Item Index" },
    {  "Commitment" , "Commitment" },
    {  "CommitmentItem" , "Commitment Item" },
    {  "ChangeOrderIndex" , "Change Order Index" },
    {  "ChangeRequestIndex" , "Change Request Index" },
    {  "ChangeRequestDetlIndex" , "Change Request Detl Index" },
    {  "LastUsedNonCostedTax" , "Last Used Non-Costed Tax" },
    {  "UserPreTaxAmount" , "User Pre Tax Amount" },
    {  "UserAmount" , "User Amount" },
    {  "Row_ID" , "Row ID" },
    {  "Row_Version" , "Row Version" }};

    /// <summary>
    /// Leaves the file number and data folder to OpenSession, which must run before records can be
    /// reached.
    /// </summary>
    public PJCommitmentCoDetailRepository()
    { }


    /// <summary>
    /// Resolves the file number from the connection, and wraps the connection's folder path in a
    /// new DataFolder through OpenSession.
    /// </summary>
    public PJCommitmentCoDetailRepository(IPervasiveConnect connection)
    {
      this.OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
    }

    /// <summary>
    /// Uses a data folder supplied by the caller instead of building one. The file number is
    /// resolved before dataFolder is null-checked, so GetFileNum still runs when dataFolder is
    /// null.
    /// </summary>
    public PJCommitmentCoDetailRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
    {
      if (connect == null)
        throw new System.ArgumentNullException("connect");

    this._fileNum = connect.GetFileNum("DOCUMENT.PJD", 0);
    this._dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
    }


      /// <summary>
      /// Opens the connection.
      /// </summary>
      /// <param name="dataFolder">The data folder.</param>
      /// <param name="fileNum">The file number.</param>
      public override void OpenSession(string dataFolder, int fileNum)
    {
      // Replaces any previously opened folder. A later OpenSession call fully repoints the
      // repository.
      this._dataFolder = new DataFolder(dataFolder, CursorMode.occ);
      this._fileNum = fileNum;
    }


    /// <summary>
    /// Check the Existence of a PJCommitmentCoDetail object
    /// </summary>
    public bool Exists(PJCommitmentCoDetailKey key)
    {
        if (this._fileNum == 0)
        {
            return false;
        }

        // Seeds the full PrimaryKey rather than the single index used by the double overloads.
        GenericRecord<PJCommitmentCoDetail> rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper) { Data = new PJCommitmentCoDetail { PrimaryKey = key } };

        return rec.Exists(0, false);
    }

    /// <summary>
    /// Get a PJCommitmentCoDetail object
    /// </summary>
    public override PJCommitmentCoDetail Get(PJCommitmentCoDetailKey key)
    {
      if (this._fileNum != 0)
      {
        var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
        { Data = new PJCommitmentCoDetail { PrimaryKey = key } };

        if (rec.FetchEQ(0, false))
        {
          rec.Data.RepositoryQualifiedName = QName;
          return rec.Data;
        }
      }
      return null;
    }

    /// <summary>
    /// Add a new PJCommitmentCoDetail object
    /// </summary>
    public override void Add(PJCommitmentCoDetail entity)
    {
      if (this._fileNum == 0)
        return;

      // Clearing Row_ID means a value set by the caller is never written on insert.
      entity.Row_ID = null;

      GenericRecord<PJCommitmentCoDetail> rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
      { Data = entity };

      rec.Insert();

      // A read-back after insert confirms the row is found on index 0. If it is not found, the add
      // is reported as a DataException.
      if (!rec.FetchEQ(0, false))
        throw new DataException("Data Conflict: PJCommitmentCoDetail could not be added.");
    }

    /// <summary>
    /// Removes a PJCommitmentCoDetail object
    /// </summary>
    public override void Remove(PJCommitmentCoDetailKey key)
    {
      if (this._fileNum != 0)
      {
        var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
        { Data = new PJCommitmentCoDetail { PrimaryKey = key } };

        // Exists with true precedes the delete. An absent key is silently ignored.
        if (rec.Exists(0, true))
          rec.Delete();
      }
    }

    /// <summary>
    /// Updates a PJCommitmentCoDetail object
    /// </summary>
    public override void Update(PJCommitmentCoDetail entity)
    {
      if (this._fileNum == 0)
        return;

      // Only the primary key is seeded, so the stored copy is loaded for comparison, not the
      // caller's values.
      var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
      { Data = new PJCommitmentCoDetail { PrimaryKey = entity.PrimaryKey } };

      if (rec.FetchEQ(0, true))
      {
        // The caller must hold the DateTimeStamp that was read. If another write changed it, the
        // records are unlocked and the stored version is attached to the exception.
        if (!rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
        {
          rec.UnlockAllRecords();
          throw new DataConflictWithObjectException("Data Conflict:  DateTimeStamp has changed.", rec.Data);
        }

        // Row_ID is part of the identity check. A caller cannot repurpose an entity onto a
        // different row through Update.
        if (!rec.Data.Row_ID.Equals(entity.Row_ID))
        {
          rec.UnlockAllRecords();
          throw new DataConflictWithObjectException("Data Conflict:  Row_ID cannot be changed.", rec.Data);
        }


        // The caller's entity replaces the fetched data and is written. The fetch that follows
        // reloads the row without the true flag.
        rec.Data = entity;
        rec.Update();
        rec.FetchEQ(0, false);
      }
      else
        throw new DataConflictWithObjectException("Data Conflict:  PJCommitmentCoDetail does not exist.", null);
    }

    /// <summary>
    /// When the definition lookup fails, this returns the length of a default FieldDef instead of
    /// throwing.
    /// </summary>
    public System.UInt16 GetFieldLength(string propertyName)
    {
      return (System.UInt16)this.GetFieldDef(propertyName).FieldLength;
    }

    public FieldDef GetFieldDef(string propertyName)
    {
      // A cache hit skips the record dictionary entirely.
      if (this._fieldDefs.ContainsKey(propertyName))
          return this._fieldDefs[propertyName];


      FieldDef result = new FieldDef();

      if (this._fileNum != 0)
      {
        // Any failure, such as an unknown property mapping, is swallowed, and a fresh, uncached
        // FieldDef is returned.
        try
        {
          var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum,
                                                this.DataMapper);
          string persistedFieldName = this.DataMapper.GetFieldMapping(propertyName);
          int fieldNum = rec.Dictionary.GetFieldNum(persistedFieldName);
          result = rec.Dictionary.GetFieldDef(fieldNum);

          // The DataMapper is constructed with this method as its callback, so lookups made by the
          // mapper also fill this cache.
          this._fieldDefs.Add(propertyName, result);
        }
        catch (System.Exception)
        {
          // ignored
        }

      }

      return result;
    }


    public  ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
    {
      // Not cached. On failure or a zero file number, an empty ItemAlpha is returned.
      ItemAlpha itemAlpha = new ItemAlpha();

      if (this._fileNum != 0)
      {
        try
        {
          var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum,
                                                this.DataMapper);
          string persistedFieldName = this.DataMapper.GetFieldMapping(propertyName);
          int fieldNum = rec.Dictionary.GetFieldNum(persistedFieldName);

          itemAlpha = rec.Dictionary.GetItemAlpha(fieldNum, itemNumber);
          // Field, file and item numbers are stamped on, so the result identifies where it came
          // from.
          itemAlpha.FieldID = fieldNum;
          itemAlpha.FileID = this._fileNum;
          itemAlpha.ItemID = itemNumber;
        }
        catch (System.Exception)
        {
          // ignored
        }
      }

      return itemAlpha;
    }

    public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
    {
      List<ItemAlpha> result = new List<ItemAlpha>();

      if (this._fileNum != 0)
      {
        try
        {
          var rec = new GenericRecord<PJCommitmentCoDetail>(this._fileNum, this._dataFolder, RecordNum,
                                                this.DataMapper);
          string persistedFieldName = this.DataMapper.GetFieldMapping(propertyName);
          int fieldNum = rec.Dictionary.GetFieldNum(persistedFieldName);

          FieldDef fieldDef = rec.Dictionary.GetFieldDef(fieldNum);

          // Item numbers run from 1 to NumItems inclusive, so NumItems 3 yields items 1, 2 and 3.
          // If a later item throws, the items gathered so far are still returned.
          for (int i = 1; i <= fieldDef.NumItems; i++)
          {
            ItemAlpha itemAlpha = rec.Dictionary.GetItemAlpha(fieldNum, i);
            itemAlpha.FieldID = fieldNum;
            itemAlpha.FileID = this._fileNum;
            itemAlpha.ItemID = i;
            result.Add(itemAlpha);
          }
        }
        catch (System.Exception)
        {
          // ignored
        }
      }

      return result;
    }


    public string GetHumanReadableDescription(string propertyName)
    {

      // A null name throws. An unknown name returns null, because TryGetValue leaves description
      // at its default.
      if (propertyName == null)
        throw new System.ArgumentNullException("propertyName");

      string description;
      this.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
      return description;
    }

    /// <summary>
    /// Sets the QualifiedName property for entities retrieved from this repository
    /// </summary>
    public override void Initialize(PJCommitmentCoDetail entity)
    {
      // Stamps this repository's name and resets the edited state, so the entity starts out
      // unedited.
      entity.RepositoryQualifiedName = this.QualifiedName;
      entity.EditedState = EditedState.Unedited;
    }

    public string GetFieldNameForProperty(string propertyName)
    {
      // Returns the stored field name that the mapper holds for a property. The metadata methods
      // use the same mapping to reach the record dictionary.
      return this.DataMapper.GetFieldMapping(propertyName);
    }

    public override string QualifiedName
    {
      get { return QName; }
    }

    private PJCommitmentCoDetailDataMapper DataMapper
    {
      // Built on first access and reused afterwards. GetFieldDef is passed in, so the mapper's
      // field lookups go through the _fieldDefs cache.
      get { return this._dataMapper ?? (this._dataMapper = new PJCommitmentCoDetailDataMapper(this.GetFieldDef)); }
    }
  }
}
