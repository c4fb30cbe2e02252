using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Tax account settings in SYSTEM.PRS, record number 2. The CRUD and field-definition code is
	/// written out here instead of coming from the enhanced base.
	/// </summary>
	public class PRSTaxAccountRepository
		: RepositoryBase<PRSTaxAccount, PRSTaxAccountKey>,
		  IPRSTaxAccountRepository
	{
		/// <summary>
		/// Qualified name of the repository.
		/// </summary>
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRSTaxAccountRepository";

		/// <summary>
		/// Record number used by the repository.
		/// </summary>
		private const int RecordNum = 2;

		private PRSTaxAccountDataMapper _dataMapper;

		/// <summary>
		/// Cache of field definitions by property name.
		/// </summary>
		private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

		/// <summary>
		/// Gets a dictionary containing all the properties and its human readable names.
		/// </summary>
		public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary =
			new Dictionary<string, string>
			{
				{ "Tax_ID", "Tax ID" },
				{ "GL_Liability_Account", "GL Liability Account" },
				{ "GL_Expense_Account", "GL Expense Account" },
				{ "JC_Cost_Code", "JC Cost Code" },
				{ "JC_Category", "JC Category" },
				{ "EQ_Cost_Code", "EQ Cost Code" },
				{ "Distribute_To_GL", "Distribute To GL" },
				{ "Distribute_To_JC", "Distribute To JC" },
				{ "Distribute_To_EQ", "Distribute To EQ" },
				{ "Distribute_to_BL", "Distribute to BL" },
				{ "Supplemental_Percent", "Supplemental Percent" },
				{ "Supplemental_Formula", "Supplemental Formula" },
				{ "Operator_Stamp", "Operator Stamp" },
				{ "Row_ID", "Row ID" },
				{ "Row_Version", "Row Version" }
			};

		public PRSTaxAccountRepository()
		{
		}

		public PRSTaxAccountRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS"));
		}

		/// <summary>
		/// Opens a transactional key/value repository session.
		/// </summary>
		/// <param name="dataFolder">TRAN1 folder path.</param>
		/// <param name="fileNum">File number used by the repository.</param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// Normal cursor mode. The file number is stored as given, and 0 disables every
			// operation.
			this._dataFolder = new DataFolder(dataFolder, CursorMode.Normal);
			this._fileNum    = fileNum;
		}

		/// <summary>
		/// Checks if a record exists in the repository.
		/// </summary>
		/// <param name="key">Primary key used to check the record.</param>
		/// <returns>TRUE if record exist, else FALSE.</returns>
		public bool Exists(PRSTaxAccountKey key)
		{
			if (_fileNum == 0) return false;

			var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PRSTaxAccount { PrimaryKey = key }
			};

			return obj.Exists();
		}

		/// <summary>
		/// Returns a single object based on a primary key.
		/// </summary>
		/// <param name="key">Primary key to be used when fetching the object.</param>
		/// <returns>Initialized object.  If not found, the returned object will be null.</returns>
		public override PRSTaxAccount Get(PRSTaxAccountKey key)
		{
			if (_fileNum != 0)
			{
				var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new PRSTaxAccount { PrimaryKey = key }
				};

				if (obj.FetchEQ())
				{
					obj.Data.RepositoryQualifiedName = QName;
					return obj.Data;
				}
			}

			return null;
		}

		/// <summary>
		/// Adds a new object to the repository.
		/// </summary>
		/// <param name="entity">PRSTaxAccount object to be added to the repository.</param>
		public override void Add(PRSTaxAccount entity)
		{
			if (_fileNum == 0) { return; }

			// Row_ID is cleared so the insert does not carry over an identity from the source
			// entity.
			entity.Row_ID = null;
			var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
			obj.Insert();

			// Refetching by key confirms the insert landed and loads stored values back into the
			// entity. A miss is treated as a conflict.
			if (!obj.FetchEQ())
			{
				throw new DataException(string.Format("Data Conflict: PRSTaxAccount could not be added."));
			}
		}

		/// <summary>
		/// Adds a new PRSTaxAccount object to the repository and returns the inserted object.
		/// </summary>
		/// <param name="entity">PRSTaxAccount object to be added to the repository.</param>
		/// <returns>The inserted PRSTaxAccount object.</returns>
		public override PRSTaxAccount AddWithReturn(PRSTaxAccount entity)
		{
			if (_fileNum == 0) { return null; }

			entity.Row_ID = null;
			var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
			obj.Insert();

			if (!obj.FetchEQ())
			{
				throw new DataException(string.Format("Data Conflict: PRSTaxAccount could not be added."));
			}

			return obj.Data;
		}

		/// <summary>
		/// Deletes an existing object from the repository based on the given primary key.
		/// </summary>
		/// <param name="key">Primary key used to delete the object.</param>
		public override void Remove(PRSTaxAccountKey key)
		{
			if (_fileNum != 0)
			{
				var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = new PRSTaxAccount { PrimaryKey = key }
				};

				// Locks on read so that the delete can follow on the same record.
				if (obj.Exists(true))	// Check with "LockOnRead == true" so object can be free to be updated.
				{
					obj.Delete();
				}
			}
		}

		/// <summary>
		/// Updates an already existing PRSTaxAccount object in the repository.
		/// </summary>
		/// <param name="entity">PRSTaxAccount object to be updated to the repository.</param>
		public override void Update(PRSTaxAccount entity)
		{
			// fileNum == 0 is a secret code which means the minimum FileProperties have not been Set.
			if (_fileNum == 0) return;

			var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder, RecordNum, DataMapper)
			{
				Data = new PRSTaxAccount { PrimaryKey = entity.PrimaryKey }
			};

			// Fetch with a lock so the record stays locked until it is updated.
			if (obj.FetchEQ(0, doLock: true))
			{
				// Optimistic concurrency: a differing timestamp means another writer saved first.
				// The lock is released before throwing so the record is not left held.
				if (!obj.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
				{
					obj.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), obj.Data);
				}

				// Row_ID identifies the physical row and must match what is stored.
				if (!obj.Data.Row_ID.Equals(entity.Row_ID))
				{
					obj.UnlockAllRecords();
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), obj.Data);
				}

				// The Update.
				obj.Data = entity;
				obj.Update();

				obj.FetchEQ(); // Need to refetch or data mapper's internal cache stays out of sync
			}
			else
			{
				// Also thrown when the record is missing or the locked fetch fails.
				throw new DataConflictWithObjectException(string.Format("Data Conflict:  PRSTaxAccount does not exist."), null);
			}
		}

		/// <summary>
		/// Returns the physical field length of the field based on name.
		/// </summary>
		/// <param name="propertyName">Property name to check the field length from.</param>
		/// <returns>The field length.</returns>
		public ushort GetFieldLength(string propertyName)
		{
			// Returns 0 when the definition could not be loaded, because the default FieldDef is
			// used then.
			return (ushort)GetFieldDef(propertyName).FieldLength;
		}

		/// <summary>
		/// Provides access to the repository Field Definitions (schema).
		/// </summary>
		/// <remarks>
		/// A repository field definitions are equal to unit record definitions from Super/LS1.
		/// </remarks>
		/// <param name="propertyName">Property name.</param>
		/// <returns>Field definition object.</returns>
		public FieldDef GetFieldDef(string propertyName)
		{
			// Use the cached field definition when available
			if (_fieldDefs.ContainsKey(propertyName))
			{
				// Only successful lookups are cached. Failures return a fresh default each time
				// and are retried on the next call.
				return _fieldDefs[propertyName];
			}

			FieldDef fieldDef = new FieldDef();

			// 0 is the secret code that means the minimum FileProperties have not been Set.
			if (_fileNum != 0)
			{
				try
				{
					var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder,
															RecordNum, DataMapper);

					// Maps the property name to its file field name before looking up the field
					// number.
					string pdxPropertyName = DataMapper.GetFieldMapping(propertyName);
					int fieldNum      = obj.Dictionary.GetFieldNum(pdxPropertyName);

					fieldDef = obj.Dictionary.GetFieldDef(fieldNum);

					// Add would throw on a duplicate key, but the ContainsKey check above stops it
					// for a single caller.
					_fieldDefs.Add(propertyName, fieldDef);
				}
				catch (Exception) { }
			}

			return fieldDef;
		}

		/// <summary>
		/// Gets the field values for a combobox item.
		/// </summary>
		/// <param name="propertyName">Property name... like "Tax_ID"</param>
		/// <param name="itemNumber">Item number... like "1"</param>
		/// <returns>Retrieve an ItemAlpha of field properties like FileID, ItemID.</returns>
		public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
		{
			ItemAlpha itemAlpha = new ItemAlpha();

			// 0 is the secret code that means the minimum FileProperties have not been Set.
			if (_fileNum != 0)
			{
				try
				{
					var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder,
															RecordNum, DataMapper);

					string pdxPropertyName = DataMapper.GetFieldMapping(propertyName);
					int fieldNum      = obj.Dictionary.GetFieldNum(pdxPropertyName);

					// FieldID, FileID and ItemID are set afterwards so the item can be traced back
					// to its source.
					itemAlpha        = obj.Dictionary.GetItemAlpha(fieldNum, itemNumber);
					itemAlpha.FieldID = fieldNum;
					itemAlpha.FileID  = _fileNum;
					itemAlpha.ItemID  = itemNumber;
				}
				catch (Exception) { }
			}

			return itemAlpha;
		}

		/// <summary>
		/// Gets all the combo items for a given property.
		/// </summary>
		/// <param name="propertyName">Property name for which to retrieve combo items for.</param>
		/// <returns>An enumerable list of <see cref="ItemAlpha"/> objects.</returns>
		public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
		{
			var itemAlphas = new List<ItemAlpha>();

			// 0 is the secret code that means the minimum FileProperties have not been Set.
			if (_fileNum != 0)
			{
				try
				{
					var obj = new GenericRecord<PRSTaxAccount>(_fileNum, _dataFolder,
															RecordNum, DataMapper);

					string pdxPropertyName = DataMapper.GetFieldMapping(propertyName);
					int fieldNum      = obj.Dictionary.GetFieldNum(pdxPropertyName);

					var fieldDef      = obj.Dictionary.GetFieldDef(fieldNum);

					// Item numbers are 1-based and run up to NumItems.
					for (int i = 1; i <= fieldDef.NumItems; i++)
					{
						var itemAlpha        = obj.Dictionary.GetItemAlpha(fieldNum, i);
						itemAlpha.FieldID = fieldNum;
						itemAlpha.FileID  = _fileNum;
						itemAlpha.ItemID  = i;

						itemAlphas.Add(itemAlpha);
					}
				}
				catch (Exception) { }
			}

			return itemAlphas;
		}

		/// <summary>
		/// Returns the human readable string for a given property.
		/// </summary>
		/// <param name="propertyName">The property name to retrieve the human readable string for.</param>
		/// <returns>The human readable string for the given property name.</returns>
		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}

			string result;
			// Unknown names return null, and a null name throws.
			PropertyDescriptionMappingDictionary
				.TryGetValue(propertyName, out result);
			return result;
		}

		/// <summary>
		/// Initializes the specified entity using all of the required default values and settings.
		/// </summary>
		/// <param name="entity">Entity to be initialized and updated with all defaults.</param>
		public override void Initialize(PRSTaxAccount entity)
		{
			// Marks a new entity as created and tags it with this repository's name.
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.Created;
		}

		/// <summary>
		/// Gets the field name for a given object's property.
		/// </summary>
		/// <param name="propertyName">The object's property to retrieve the field name for.</param>
		/// <returns>The field name.</returns>
		public string GetFieldNameForProperty(string propertyName)
		{
			return DataMapper.GetFieldMapping(propertyName);
		}

		/// <summary>
		/// Gets the type of the repository as a string.
		/// </summary>
		public override string QualifiedName
		{
			get { return QName; }
		}

		/// <summary>
		/// Provides access to the repository's data mapper.
		/// </summary>
		private PRSTaxAccountDataMapper DataMapper
		{
			get
			{
				// ReSharper disable once ArrangeThisQualifier
				return this._dataMapper ??
						(this._dataMapper = new PRSTaxAccountDataMapper(this.GetFieldDef));
			}
		}
	}
}
