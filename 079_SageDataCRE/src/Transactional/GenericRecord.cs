/*
 * Binds one record of a numbered data file to a typed object: a XioRecord and a XioDictionary
 * built for the same file number hold the record buffer, and an optional IDataMapper copies named
 * fields between that buffer and Data. Fetches that position by key first copy the key fields from
 * Data into the buffer. On success, every fetch except FetchDefaults copies each mapped field,
 * plus links and notes when the mapper supports them, back into Data. With a mapper, Insert and
 * Update copy Data into the buffer before writing; without one, Data is left alone and fields move
 * only through GetField and PutField.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Wraps a XioRecord object with the Sage.Data.CRE.Transactional abstraction.
	/// </summary>
	public class GenericRecord<T> : IVirtualGenericRecord, IDisposable
	{
		/// <summary>
		/// Field names are turned into field numbers through the dictionary made here, so the
		/// record and dictionary describe the same file number. A non-null fieldOverrides list
		/// replaces the mapper's field list for reading and writing, but key fields still come from
		/// the mapper.
		/// </summary>
		public GenericRecord(int fileNum, IVirtualDataFolder df, int recNum, IDataMapper mapper, List<string> fieldOverrides = null)
		{
			_vdf = df;
			_dict = new XioDictionary(_vdf, fileNum);
			_record = new XioRecord(df, fileNum, recNum, _dict);
			_mapper = mapper;
            _fieldOverrides = fieldOverrides;   // optional parm to override complete list of fields to be mapped rather than using mapper to define
        }

		/// <summary>A record without a data mapper: its fields are read and written by number (GetField, PutField).</summary>
		public GenericRecord(int fileNum, IVirtualDataFolder df, int recNum) : this(fileNum, df, recNum, null)
		{
		}

		#region IVirtualGenericRecordWithNotes Members

		/// <summary>
		/// The object the mapper fills on fetch and reads on insert, update and keyed fetch; it
		/// must hold the key values before FetchEQ, FetchGE, FetchGT or Exists is called.
		/// </summary>
		public T Data
		{
			get { return _data; }
			set { _data = value; }
		}

		public void GetDataFromRecordBuffer()
		{
			RetrieveFieldData();
		}

		public void PutDataToRecordBuffer()
		{
			PutFieldData();
		}

        /// <summary>
        /// Computed on first use and kept, so the field list is read once per record object. An
        /// empty override list is kept as it is and maps no fields, while a null one falls back to
        /// the mapper. The cast throws if the mapper's collection is not a List&lt;string&gt;.
        /// </summary>
        private List<string> DataMapperFields
        {
            get
            {
                if (_dataMapperFields == null)
                {
                    if (_fieldOverrides != null)
                    {
                        _dataMapperFields = _fieldOverrides;
                    }
                    else
                    {
                        _dataMapperFields = (List<string>) _mapper.GetFields();
                    }
                }

                return _dataMapperFields;
            }
        }


		#endregion

		#region IVirtualRecord members


		public void Clear()
		{
			this._record.Clear();
		}

		public void Delete()
		{
			this._record.Delete();
		}

		public string Description()
		{
			return _record.Description();
		}

		public IVirtualDictionary Dictionary
		{
			get
			{
				return _record.Dictionary;
			}
		}

		public void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
		{
			_record.DisableRLS(listOfFileAndAuthNumbers);
		}

		public void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
		{
			_record.EnableRLS(listOfFileAndAuthNumbers);
		}

		public int GetRLSStatus()
		{
			return _record.GetRLSStatus();
		}

		/// <summary>
		/// Re-reads the current record without writing key fields from Data; Data is refreshed only
		/// when the fetch succeeds, so on false it keeps its earlier values.
		/// </summary>
		public bool FetchCurrent(int keyNum = 0, bool doLock = false)
		{
			bool fetched = _record.FetchCurrent(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		// The repositories' short forms: the primary key (0), with or without a lock.
		public bool FetchCurrent(bool doLock) => FetchCurrent(0, doLock);
		public bool FetchEQ(bool doLock) => FetchEQ(0, doLock);
		public bool Exists(bool doLock) => Exists(0, doLock);
		// The key number as unsigned, as the job cost code repositories pass it.
		public bool FetchEQ(uint keyNum, bool doLock) => FetchEQ((int)keyNum, doLock);
		public bool FetchGE(uint keyNum, bool doLock) => FetchGE((int)keyNum, doLock);
		public bool FetchNext(uint keyNum, bool doLock) => FetchNext((int)keyNum, doLock);

		/// <summary>
		/// The record holds no handle of its own (the data folder and the dictionary own theirs): disposing drops the record buffer.
		/// </summary>
		public void Dispose()
		{
			_record = null;
		}

		/// <summary>
		/// Unlike the other fetches, this does not copy the defaults into Data; read them with
		/// GetField or a later GetDataFromRecordBuffer.
		/// </summary>
		public bool FetchDefaults()
		{
			bool fetched = _record.FetchDefaults();
            return fetched;
		}

		/// <summary>
		/// Key fields for keyNum are copied from Data into the buffer first, so the lookup uses the
		/// values held in Data: FetchEQ(1) positions on the record whose key 1 fields equal those
		/// in Data.
		/// </summary>
		public bool FetchEQ(int keyNum = 0, bool doLock = false)
		{
			PutKeyFields(keyNum);
			bool fetched = _record.FetchEQ(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		/// <summary>
		/// Same lookup as FetchEQ, but Data is not overwritten on a match, so presence can be
		/// checked without losing values pending in Data.
		/// </summary>
		public bool Exists(int keyNum = 0, bool doLock = false)
		{
			PutKeyFields(keyNum);
			return _record.FetchEQ(keyNum, doLock);
		}

		/// <summary>
		/// Positions by key order alone, so no key fields are written first.
		/// </summary>
		public bool FetchFirst(int keyNum = 0, bool doLock = false)
		{
			bool fetched = _record.FetchFirst(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		public bool FetchGE(int keyNum = 0, bool doLock = false)
		{
			PutKeyFields(keyNum);
			bool fetched = _record.FetchGE(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		public bool FetchGT(int keyNum = 0, bool doLock = false)
		{
			PutKeyFields(keyNum);
			bool fetched = _record.FetchGT(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		public bool FetchLast(int keyNum = 0, bool doLock = false)
		{
			bool fetched = _record.FetchLast(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		public bool FetchNext(int keyNum = 0, bool doLock = false)
		{
			bool fetched = _record.FetchNext(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		public bool FetchPrevious(int keyNum = 0, bool doLock = false)
		{
			bool fetched = _record.FetchPrevious(keyNum, doLock);
			if (fetched)
			{
				RetrieveFieldData();
			}
			return fetched;
		}

		public string FileName()
		{
			return _record.FileName();
		}

		public void FreeLinks()
		{
			_record.FreeLinks();
		}		
		
		public void FreeNotes()
		{
			_record.FreeNotes();
		}

		public object GetField(int fieldNum)
		{
			return _record.GetField(fieldNum);
		}

		public ArrayList GetLinks(bool doLock)
		{
			return _record.GetLinks(doLock);
		}

		public ArrayList GetNotes(bool doLock)
		{
			return _record.GetNotes(doLock);
		}

		public bool HasAttachments()
		{
			return _record.HasAttachments();
		}

		/// <summary>
		/// Clearing first means that fields the mapper does not cover start from the cleared
		/// buffer, not from whatever record was last fetched.
		/// </summary>
		public void Insert()
		{
			_record.Clear();
			PutFieldData();
			_record.Insert();
		}

		public bool IsCustom()
		{
			return _record.IsCustom();
		}


		public bool LockRecord()
		{
			return _record.LockRecord();
		}

		public int NumRecords
		{
			get { return _record.NumRecords; }
		}

		public void PutField(int fieldNum, object val)
		{
			_record.PutField(fieldNum, val);
		}

		public void PutLinks(string links)
		{
			_record.PutLinks(links);
		}

		public void PutNotes(string notes)
		{
			_record.PutNotes(notes);
		}

		public int RecordNum
		{
			get { return _record.RecordNum; }
		}

		public bool UnlockAllRecords()
		{
			return _record.UnlockAllRecords();
		}

		/// <summary>
		/// There is no Clear here, so fields outside the mapped list keep the values from the last
		/// fetch; the record should be fetched before Update.
		/// </summary>
		public void Update()
		{
			PutFieldData();
			_record.Update();
		}

		public int GetFieldNum(string fieldName)
		{
			return _dict.GetFieldNum(fieldName);
		}

        #endregion

        public void ClearFilter()
        {
            _record.ClearFilter();
        }

        public void SetFilter(ArrayList filters, bool pushDown)
        {
            _record.SetFilter(filters, pushDown);
        }

		/// <summary>
		/// BeginLoadData and EndLoadData bracket every SetField call. Notes come back as a list of
		/// pieces and are joined with no separator into one string.
		/// </summary>
		private void RetrieveFieldData()
		{
			if (_mapper != null)
			{
				 _mapper.BeginLoadData(_data);

				foreach (string fieldName in DataMapperFields)
				{
					_mapper.SetField(_data, fieldName,
						_record.GetField(_dict.GetFieldNum(fieldName)));
				}
				IDataMapperNotesAndAttachments noteRec = _mapper as IDataMapperNotesAndAttachments;
				if (noteRec != null)
				{
					noteRec.SetLinks(_data, _record.GetLinks(false));
					noteRec.SetNotes(_data, String.Join("", _record.GetNotes(false).ToArray()));
				}
				_mapper.EndLoadData(_data);
			}
		}

		/// <summary>
		/// Only the mapper's key fields for keyNum are written, and the other buffer fields keep
		/// their values.
		/// </summary>
		private void PutKeyFields(int keyNum)
		{
			if (_mapper != null)
			{
				foreach (string fieldName in _mapper.GetKeyFields(keyNum))
				{
					_record.PutField(_dict.GetFieldNum(fieldName), _mapper.GetField(_data, fieldName));
				}
			}
		}

		/// <summary>
		/// Each mapped field is written by number. Links and notes follow when the mapper
		/// implements IDataMapperNotesAndAttachments, and a null notes value becomes an empty
		/// string before it reaches PutNotes.
		/// </summary>
		private void PutFieldData()
		{
			if (_mapper != null)
			{
				foreach (string fieldName in DataMapperFields)
				{
					_record.PutField(_dict.GetFieldNum(fieldName), _mapper.GetField(_data, fieldName));
				}
				IDataMapperNotesAndAttachments noteRec = _mapper as IDataMapperNotesAndAttachments;
				if (noteRec != null)
				{
					_record.PutLinks(noteRec.GetLinks(_data));
					string notes = noteRec.GetNotes(_data);
                    if (notes == null)
                    {
                        notes = string.Empty;
                    }
					_record.PutNotes(notes);
				}
			}
		}

		// Member data
		private T _data;
		private XioRecord _record;
		private IVirtualDataFolder _vdf;
		private XioDictionary _dict;
		private IDataMapper _mapper;
        private List<string> _dataMapperFields;
        private List<string> _fieldOverrides;
    }
}
