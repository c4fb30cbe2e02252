/*
 * Reads and writes commitment item records in the file found under "MASTER.JCM", through the data
 * layer's GenericRecord. Each call builds a fresh GenericRecord from the stored file number, data
 * folder, RecordNum and a lazily made data mapper. It puts the key fields into Data, then fetches
 * by a numbered key. When the file number is zero, most methods return false, null or an empty
 * result, or do nothing; GetLastItemNumber throws instead. A constructor or OpenSession must set
 * the file number and folder before any record access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using GenericRecord = Sage.Data.CRE.Transactional.GenericRecord<VelreLor.AccountingCore.Entities.JCMCommitmentItem>;


namespace VelreLor.AcctgInfrastructure.Repositories
{
	public class JCMCommitmentItemRepository : RepositoryBase<JCMCommitmentItem, JCMCommitmentItemKey>, IJCMCommitmentItemRepository
	{
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCommitmentItemRepository";
		/// <summary>
		/// Passed unchanged to every GenericRecord built in this class.
		/// </summary>
		private const int RecordNum = 13;
		/// <summary>
		/// Created on first use by the DataMapper property, never in a constructor.
		/// </summary>
		private JCMCommitmentItemDataMapper _dataMapper;
		/// <summary>
		/// Caches field definitions by property name. Only lookups that succeed are stored, so a
		/// failed lookup is tried again on the next call.
		/// </summary>
		private readonly Dictionary<string, Sage.Data.CRE.Transactional.FieldDef> _fieldDefs = new Dictionary<string, Sage.Data.CRE.Transactional.FieldDef>();
		/// <summary>
		/// Maps property names to display labels for GetHumanReadableDescription. Some labels are
		/// shortened forms of the property name.
		/// </summary>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "Commitment", "Commitment" }, {"Item_Number", "Item Number"}, {"Description", "Description"}, {"Retainage_Percent", "Retainage Percent"}, {"Delivery_Date", "Delivery Date"}, {"Scope_of_Work", "Scope of Work"}, {"Job", "Job"}, {"Extra", "Extra"}, {"Cost_Code", "Cost Code"}, {"Category", "Category"}, {"Tax_Group", "Tax Group"}, {"Tax", "Tax"}, {"Units", "Units"}, {"Unit_Cost", "Unit Cost"}, {"Unit_Description", "Unit Description"}, {"Amount", "Amount"}, {"Commitment_CO", "Commitment CO"}, {"Approved_Commitment_CO_Amount", "Approved Commtmnt CO Amnt"}, {"Approved_Commitment_CO_Tax_Amount", "Apprvd Commtmn CO Tax Amn"}, {"Approved_Commitment_CO_Units", "Approved Commtmnt CO Unts"}, {"Pending_Commitment_CO_Amount", "Pending Commitmnt CO Amnt"}, {"Pending_Commitment_CO_Tax_Amount", "Pndng Commtmnt CO Tax Amn"}, {"Pending_Commitment_CO_Units", "Pending Commitmnt CO Unts"}, {"Amount_Invoiced", "Amount Invoiced"}, {"Units_Invoiced", "Units Invoiced"}, {"Amount_Being_Retained", "Amount Being Retained"}, {"Amount_Paid", "Amount Paid"}, {"Apprvd_Commitment_CO_Amt_Cancelled", "Apprvd Commtmn CO Amt Cnc"}, {"Apprvd_Commitment_CO_Unts_Cancelled", "Apprvd Commtmn CO Unt Cnc"}, {"Pndng_Commitment_CO_Amt_Cancelled", "Pndng Commtmnt CO Amt Cnc"}, {"Pndng_Commitment_CO_Units_Cancelled", "Pndng Commtmnt CO Unt Cnc"}, {"Contract_Amount_Cancelled", "Contract Amount Cancelled"}, {"Contract_Units_Cancelled", "Contract Units Cancelled"}, {"Sent_to_WIP", "Sent to WIP"}, {"CI_Doc_Index", "CI Doc Index"}, {"Commitment_CO_Index", "Commitment CO Index"}, {"CCOD_Index", "CCOD Index"}, {"Operator_Stamp", "Operator Stamp"}, {"Row_ID", "Row ID"}, {"Row_Version", "Row Version"}
		};

		#region Constructors
		/// <summary>
		/// Sets neither file nor folder, so OpenSession must be called before use.
		/// </summary>
		public JCMCommitmentItemRepository()
		{}

		public JCMCommitmentItemRepository(IPervasiveConnect connection)
		{
			// Resolves the file number by the name "MASTER.JCM" and wraps the connection's folder
			// path via OpenSession.
			OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
		}

		public JCMCommitmentItemRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
		{
			if (connect is null)
				throw new ArgumentNullException(nameof(connect));
			// This lookup runs before dataFolder is checked, so a null folder still causes a
			// GetFileNum call before the exception.
			_fileNum = connect.GetFileNum("MASTER.JCM", 0);
			if (dataFolder is null)
				throw new ArgumentNullException(nameof(dataFolder));
			_dataFolder = dataFolder;
		}

		public override void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder);
			_fileNum = fileNum;
		}
		#endregion Constructors

		#region Repository functions
		public bool Exists(JCMCommitmentItemKey key)
		{
			// A zero file number counts as no open file, so nothing can exist.
			if (_fileNum == 0)
				return false;

			// Only the primary key is set. That is enough for the key-0 existence check.
			GenericRecord gr = new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null)
			{
				Data =
					new JCMCommitmentItem
					{
						PrimaryKey = key
					}
			};
			return gr.Exists(0, false);
		}

		public override JCMCommitmentItem Get(JCMCommitmentItemKey key)
		{
			if (_fileNum != 0)
			{
				GenericRecord gr = new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null)
				{ // construct a new GenericRecord, with our requested information, this will be filled in with our data
					Data =
					new JCMCommitmentItem
					{  // construct a new JCMCommitmentItem object which will be used to fetch the data
						PrimaryKey = key
					}
				};
				// On a match, Data holds the stored record and is tagged with QName before it is
				// returned.
				if (gr.FetchEQ(0, false))
				{
					gr.Data.RepositoryQualifiedName = QName;
					return gr.Data;
				}
			}
			return null;
		}

		public override void Add(JCMCommitmentItem entity)
		{
			if (_fileNum == 0)
				return;

			entity.Row_ID = null;  // enforce ERP rules
			// Because Row_ID was cleared above, the insert never takes a row id from the caller.
			GenericRecord gr = new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = entity };
			gr.Insert();
			// Re-reads by key 0 to confirm the insert; if the row can't be found, the add is
			// reported as a conflict.
			if (!gr.FetchEQ(0, false))
				throw new DataException($"Data Conflict: JCMCommitmentItem could not be added.");
		}

		public override void Remove(JCMCommitmentItemKey key)
		{
			if (_fileNum != 0)
			{
				GenericRecord gr = new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null)
				{ // construct a new GenericRecord, with our requested information, this will be filled in with our data
					Data =
						new JCMCommitmentItem()
						{  // construct a new JCMCommitmentItem object which will be used to fetch the data
							PrimaryKey = key
						}
				};

				// A missing key is silently ignored rather than reported.
				if (gr.Exists(0, true))
				{
					gr.Delete();
				}
			}
		}

		public override void Update(JCMCommitmentItem entity)
		{
			if (_fileNum == 0)
				return;

			GenericRecord gr =
				new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null)
				{
					Data =
					new JCMCommitmentItem
					{
						PrimaryKey = entity.PrimaryKey
					}
				};

			// The fetch passes true, which is why each conflict path below calls UnlockAllRecords
			// before throwing. The stored record is then compared with the caller's copy. For
			// example, an entity loaded with stamp A is rejected if another save has since changed
			// the stored stamp to B.
			if (gr.FetchEQ(0, true))
			{
				if (!gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
				{
					gr.UnlockAllRecords();
					throw new DataConflictWithObjectException($"Data Conflict:  DateTimeStamp has changed.", gr.Data);
				}
				if (!gr.Data.Row_ID.Equals(entity.Row_ID))
				{
					gr.UnlockAllRecords();
					throw new DataConflictWithObjectException($"Data Conflict:  Row_ID cannot be changed.", gr.Data);
				}

				// The caller's entity replaces the fetched data as a whole, then is written back.
				gr.Data = entity;
				gr.Update();
				// Re-reads after the write; the result of this fetch is not checked.
				gr.FetchEQ(0, false);
				return;
			}
			// Reached when no record matches the key; no stored object is attached.
			throw new DataConflictWithObjectException($"Data Conflict:  JCMCommitmentItem does not exist.", null);
		} 
		#endregion Repository functions

		#region Other Properties, Methods and Repository Overrides
		public ushort GetFieldLength(string propertyName)
		{
			// Goes through GetFieldDef, so repeat calls for the same property hit the cache.
			return (ushort)GetFieldDef(propertyName).FieldLength;
		}

		public FieldDef GetFieldDef(string propertyName)
		{
			if (_fieldDefs.ContainsKey(propertyName))
				return _fieldDefs[propertyName];

			FieldDef fd = new FieldDef();
			if (_fileNum != 0)
			{
				try
				{
					GenericRecord gr = new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null);

					// Property name maps to a file field name, then to a field number, then to its
					// definition. Any exception is swallowed, and a blank FieldDef is returned
					// without being cached.
					string fieldName = DataMapper.GetFieldMapping(propertyName);
					int fieldNum = gr.Dictionary.GetFieldNum(fieldName);
					fd = gr.Dictionary.GetFieldDef(fieldNum);
					_fieldDefs.Add(propertyName, fd);
				}
				catch (Exception)
				{ }
			}
			return fd;
		}

		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			// If the lookup fails, this blank ItemAlpha is returned with its IDs unset.
			ItemAlpha itemAlpha = new ItemAlpha();
			if (_fileNum != 0)
			{
				try
				{
					GenericRecord gr = new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null);

					string fieldName = DataMapper.GetFieldMapping(propertyName);
					int fieldNum = gr.Dictionary.GetFieldNum(fieldName);
					itemAlpha = gr.Dictionary.GetItemAlpha(fieldNum, itemNumber);
					itemAlpha.FieldID = fieldNum;
					itemAlpha.FileID = _fileNum;
					itemAlpha.ItemID = itemNumber;
				}
				catch (Exception)
				{ }
			}
			return itemAlpha;
		}

		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			List<ItemAlpha> itemAlphaList = new List<ItemAlpha>();
			if (_fileNum != 0)
			{
				try
				{
					GenericRecord gr = new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null);

					string fieldName = DataMapper.GetFieldMapping(propertyName);
					int fieldNum = gr.Dictionary.GetFieldNum(fieldName);
					FieldDef fd = gr.Dictionary.GetFieldDef(fieldNum);
					// Items are numbered from 1 to NumItems inclusive, so NumItems 3 yields items
					// 1, 2 and 3. An exception midway returns the items gathered so far.
					for (int i = 1; i <= fd.NumItems; i++)
					{
						ItemAlpha itemAlpha = gr.Dictionary.GetItemAlpha(fieldNum, i);
						itemAlpha.FieldID = fieldNum;
						itemAlpha.FileID = _fileNum;
						itemAlpha.ItemID = i;
						itemAlphaList.Add(itemAlpha);
					}
				}
				catch (Exception)
				{ }
			}
			return itemAlphaList;
		}

		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName is null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}
			// A name missing from the map yields null rather than an exception.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string description);
			return description;
		}

		public override void Initialize(JCMCommitmentItem entity)
		{
			// Only tags the entity as new for this repository; no record is read or written.
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.New;
		}

		public string GetFieldNameForProperty(string propertyName)
		{
			return DataMapper.GetFieldMapping(propertyName);
		}

		public override string QualifiedName => QName;

		/// <summary>
		/// The mapper receives GetFieldDef as its field-definition lookup and is built once per
		/// repository.
		/// </summary>
		private JCMCommitmentItemDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCMCommitmentItemDataMapper(GetFieldDef));

		#endregion Other Properties, Methods and Repository Overrides

		#region Special "AddIn" Methods
		public JCMCommitmentItem GetByCommitmentItemDocIndex(double commitmentItemDocIndex) 
		{
			if (_fileNum != 0) 
			{ 
				GenericRecord gr = 
					new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null) 
					{ 
						Data = 
							new JCMCommitmentItem
							{ 
								CI_Doc_Index = commitmentItemDocIndex 
							} 
					}; 

				// Key 28 is searched using only CI_Doc_Index.
				if (gr.FetchEQ(28, false)) 
				{ 
					gr.Data.RepositoryQualifiedName = QName; 
					return gr.Data; 
				} 
			} 
			return null; 
		} 
		public string GetLastItemNumber(string commitment) 
		{ 
			// Unlike the other methods, a zero file number here is an error rather than an empty
			// result.
			if (_fileNum == 0)
				throw new InvalidOperationException();

			string lastItemNumber = string.Empty; 

			GenericRecord gr = 
				new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null) 
				{ 
					Data = 
						new JCMCommitmentItem()
						{ 
							Commitment = commitment 
						} 
				}; 

			// Starts at the first key-0 record at or after the commitment and walks forward while
			// the commitment still matches. The last item visited wins, so the result depends on
			// key order. With items 1, 2 and 3 it returns "3"; with none it returns an empty
			// string.
			bool isOk = gr.FetchGE(0, false); 
			while (isOk && gr.Data.Commitment == commitment) 
			{ 
				lastItemNumber = gr.Data.Item_Number.ToString(System.Globalization.CultureInfo.CurrentCulture); 
				gr.Data.RepositoryQualifiedName = QName; 
				gr.Data = new JCMCommitmentItem(); 
				isOk = gr.FetchNext(0, false); 
			} 
			return lastItemNumber; 
		} 

		public IList<JCMCommitmentItem> GetCommitmentItems(string commitment, string job, string extra, string costCode, string category) 
		{ 
			if (_fileNum != 0) 
			{ 
				List<JCMCommitmentItem> itemsList = new List<JCMCommitmentItem>(); 

				GenericRecord gr = 
					new GenericRecord(_fileNum, _dataFolder, RecordNum, DataMapper, null) 
					{ 
						Data = 
							new JCMCommitmentItem
							{ 
								Commitment = commitment, 
								Job = job, 
								Extra = extra, 
								Cost_Code = costCode, 
								Category = category 
							} 
					}; 

				// Key 3 is positioned on all five fields. The scan stops at the first record whose
				// Commitment, Job, Extra, Cost_Code or Category differs. The list may be empty;
				// null is returned only when no file is open.
				bool isOk = gr.FetchGE(3, false); 
				while (isOk && gr.Data.Commitment.Equals(commitment) && gr.Data.Job.Equals(job) && gr.Data.Extra.Equals(extra) && gr.Data.Cost_Code.Equals(costCode) && gr.Data.Category.Equals(category)) 
				{ 
					gr.Data.RepositoryQualifiedName = QName; 
					itemsList.Add(gr.Data); 
					// Gives the next fetch a fresh object, so the item just added to the list is
					// not reused.
					gr.Data = new JCMCommitmentItem(); 
					isOk = gr.FetchNext(3, false); 
				} 
				return itemsList; 
			} 
			return null; 
		} 

		#endregion Special "AddIn" Methods 
	}
}
