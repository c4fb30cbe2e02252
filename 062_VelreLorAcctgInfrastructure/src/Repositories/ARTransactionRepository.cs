/*
 * Stores and reads receivable transaction records in a keyed data file through GenericRecord, with
 * ARTransactionDataMapper converting between records and entities. OpenSession must run first,
 * because it sets the folder and file number that every other method reads. While the file number
 * is 0, writes do nothing, Get returns null and GetItemsForDeposit returns an empty list. Update
 * guards against lost edits by comparing the stored DateTimeStamp with the caller's before
 * writing, and entities handed out by Get are tagged with this repository's qualified name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.Logging;

namespace VelreLor.AcctgInfrastructure.Repositories
{
       public class ARTransactionRepository : RepositoryBase<ARTransaction, ARTransactionKey>, IARTransactionRepository
    {
              /// <summary>
              /// Written onto entities by Get and Initialize so each one carries the name of the
              /// repository that produced it; QualifiedName also returns it.
              /// </summary>
              const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARTransactionRepository";
              /// <summary>
              /// Stays null until the DataMapper property creates it on first use.
              /// </summary>
              ARTransactionDataMapper _dataMapper = null;

              /// <summary>
              /// Only stores the settings; no file is opened here, and each later call builds its
              /// own GenericRecord from them.
              /// </summary>
              public override void OpenSession(string dataFolder, int fileNum)
              {
                  _dataFolder = new DataFolder(dataFolder);
                  _fileNum = fileNum;
              }
              public override void Add(ARTransaction entity)
              {
                     if (_fileNum != 0)
                     {
                          // Key 0 is used both to insert and to read back; if the record just
                          // inserted cannot be found again by that key, the add throws a
                          // DataException instead of returning normally.
                          GenericRecord<ARTransaction> theRecord = new GenericRecord<ARTransaction>(_fileNum, _dataFolder, 1, this.DataMapper);
                          theRecord.Data = entity;
                          theRecord.Insert();

                          if (!theRecord.FetchEQ(0))
                          {
                              throw new DataException(string.Format("Data Conflict: Deposit Item could not be added."));
                          }

                     }
 
              }
              public override ARTransaction Get(ARTransactionKey key)
              {
                    if (_fileNum != 0)
                    {
                         GenericRecord<ARTransaction> theRecord = new GenericRecord<ARTransaction>(_fileNum, _dataFolder, 1, this.DataMapper);

                         // A blank entity holding only the key serves as the search value; on a
                         // match its other fields are filled from the file.
                         theRecord.Data = new ARTransaction();
                         theRecord.Data.PrimaryKey = key;
                         if (theRecord.FetchEQ(0))
                         {
                             theRecord.Data.RepositoryQualifiedName = _qualifiedName;
                             return theRecord.Data;
                         }

                     }
                    // Reached both when the session has no file and when no record matches the
                    // key, so callers cannot tell the two cases apart.
                    return null;

              }
              public override void Remove(ARTransactionKey key)
              {
                 if (_fileNum != 0)
                 {
                     GenericRecord<ARTransaction> theRecord = new GenericRecord<ARTransaction>(_fileNum, _dataFolder, 1, this.DataMapper);
                     theRecord.Data = new ARTransaction();
                     theRecord.Data.PrimaryKey = key;

                     // A key with no stored record is skipped quietly; no error is raised.
                     if (theRecord.FetchEQ(0, true))
                     {
                         theRecord.Delete();
                     }
                 }
              }

              public override void Update(ARTransaction entity)
              {
                    if (_fileNum != 0)
                    {
                        GenericRecord<ARTransaction> theRecord = new GenericRecord<ARTransaction>(_fileNum, _dataFolder, 1, this.DataMapper);

                        // The stored copy is read with the locking flag into a separate instance
                        // so its DateTimeStamp can be compared with the one the caller loaded. For
                        // example, if the caller loaded stamp A and another save left stamp B, the
                        // lock is released and the exception carries the stored B record; a
                        // missing record throws with null instead.
                        theRecord.Data = new ARTransaction();
                        theRecord.Data.PrimaryKey = entity.PrimaryKey;

                       //Get the old one
                        if (theRecord.FetchEQ(0, true))
                        {
                            //Check to make sure it is the same time stamp
                            if (theRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                            {
                                // The caller's entity replaces the stored data only after the
                                // stamps match; the FetchEQ that follows reads the record back
                                // after the write.
                                theRecord.Data = entity;
                                theRecord.Update();
                                //Now get it again
                                theRecord.FetchEQ(0);
                            }
                            else
                            {
                                //Release the lock
                                theRecord.UnlockAllRecords();
                                //Mismatch throw data conflict with the stored record

                                throw new DataConflictWithObjectException(string.Format("Data Conflict:  Deposit Item has changed."), theRecord.Data);
                            }
                        }
                        else
                        {
                            //Record not found throw data conflict

                            throw new DataConflictWithObjectException(string.Format("Data Conflict:  Deposit Item has changed."), null);
                        }

                    }
              }
              /// <summary>
              /// Prepares a new entity before Add by tagging it with the qualified name and marking
              /// it as Added.
              /// </summary>
              public override void Initialize(ARTransaction entity)
              {
                  // Set default values
                  entity.RepositoryQualifiedName = QualifiedName;
                  entity.EditedState = EditedState.Added;
              }
              public override string QualifiedName
              {
                  get { return _qualifiedName; }
              }


              /// <summary>
              /// Created on first access and then shared by every GenericRecord this instance
              /// builds.
              /// </summary>
              private ARTransactionDataMapper DataMapper
              {
                  get
                  {
                  if (_dataMapper == null)
                  {
                          _dataMapper = new ARTransactionDataMapper();
                    }
                  return _dataMapper;
                  }
              }

          /// <summary>
          /// Collects one deposit's transactions by seeking key 0 to the first record at or after
          /// the deposit's bank account, date and id, then reading forward.
          /// </summary>
          public IEnumerable<ARTransaction> GetItemsForDeposit(ARDepositKey deposit)
          {
             List<ARTransaction> list = new List<ARTransaction>();

              if (_fileNum != 0)
              {
                  //Use Key(0)

                  GenericRecord<ARTransaction> theRecord = new GenericRecord<ARTransaction>(_fileNum, _dataFolder, 1, this.DataMapper);
                  theRecord.Data = new ARTransaction();
                  theRecord.Data.BankAccount = deposit.BankAccount;
                  theRecord.Data.DepositDate = deposit.DepositDate;
                  theRecord.Data.DepositId = deposit.DepositId;

                  bool found = theRecord.FetchGE(0);
                  // The loop ends at the first record whose bank account, date or id differs, so
                  // it relies on key 0 keeping a deposit's items together. Bank account and id are
                  // compared ignoring case, and the date must match exactly. For example, a seek
                  // for B1/D7 also collects b1/d7 items and stops at B1/D8.
                  while (found && 
                      theRecord.Data.BankAccount.Equals(deposit.BankAccount, StringComparison.CurrentCultureIgnoreCase) 
                      && theRecord.Data.DepositDate.Equals(deposit.DepositDate) 
                      && theRecord.Data.DepositId.Equals(deposit.DepositId, StringComparison.CurrentCultureIgnoreCase))
                  {
                      list.Add(theRecord.Data);
                      // A fresh instance before each FetchNext stops the next read from reusing
                      // the entity already added to the list.
                      theRecord.Data = new ARTransaction();
                      found = theRecord.FetchNext(0);
                  }
              }

              return list;
          }

    }
}
