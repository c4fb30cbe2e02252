/*
 * Wraps one XioHeader of a file in a virtual data folder and copies values between it and a typed
 * Data object through an IDataMapper. FetchCurrent loads the mapped fields into Data after a
 * successful fetch, and Update writes them back before updating the header. Field names from the
 * mapper are turned into field numbers through the XioDictionary. With a null mapper the copying
 * steps do nothing and every call goes straight to the header.
 */
using System;
using System.Collections;
using System.Data;
using Sage.Data.CRE.Transactional;

namespace Sage.Data.CRE.Transactional
{
    public class GenericHeader<T> : IVirtualHeader, IVirtualBaseRecord
    {
        private T _data;
        private IVirtualHeader _header;
        private IVirtualDataFolder _vdf;
        private XioDictionary _dict;
        private Sage.Data.CRE.IDataMapper _mapper;

        public GenericHeader(int fileNum, IVirtualDataFolder df, int headerNum, Sage.Data.CRE.IDataMapper mapper)
        {
            this._vdf = df;
            // The dictionary is built first and handed to XioHeader, so the field numbers looked
            // up here and in the header come from the same dictionary.
            this._dict = new XioDictionary(_vdf, fileNum);
            this._header = new XioHeader(_vdf, fileNum, headerNum, _dict);
            this._mapper = mapper;
        }

        public T Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public void GetDataFromHeaderBuffer()
        {
            RetrieveFieldData();
        }

        public void PutDataToHeaderBuffer()
        {
            PutFieldData();
        }

		#region IVirtualBaseRecord Members
		public IVirtualDictionary Dictionary
		{
			get{ return this._header.Dictionary;}
		}

		public bool FetchCurrent(bool doLock = false)
		{
			bool retval = _header.FetchCurrent(doLock);
			// Data is loaded only when the fetch succeeds; on failure it keeps its earlier values.
			if(retval)
				RetrieveFieldData();
			return retval;
		}
		public object GetField(int fieldNum)
		{
			return _header.GetField(fieldNum);
		}
		public int HeaderNum
		{
			get{return _header.HeaderNum;}
		}
		public void PutField(int fieldNum, object val)
		{
			_header.PutField(fieldNum, val);
		}
		public void ReleaseCurrent()
		{
			_header.ReleaseCurrent();
		}
		public void Update()
		{
			// Mapped fields are written from Data first, so a value set through PutField on a
			// mapped field is overwritten before the update.
			PutFieldData();
			_header.Update();
		}
		public void ClearFilter()
		{
            _header.ClearFilter();
		}
		public void SetFilter(ArrayList filters, bool pushDown)
		{
            _header.SetFilter(filters, pushDown);
		}
		#endregion

		private void RetrieveFieldData()
        {
            if(null != _mapper)
            {
                // Each SetField call is placed between BeginLoadData and EndLoadData. The mapper's
                // field list decides which header fields are read.
                _mapper.BeginLoadData(_data);
                foreach (String fieldName in this._mapper.GetFields())
                {
                    this._mapper.SetField(_data, fieldName, this._header.GetField(_dict.GetFieldNum(fieldName)));
                }
                _mapper.EndLoadData(_data);
            }

        }

        private void PutFieldData()
        {
            // Unlike loading, writing has no Begin/End calls around it.
            if (null != _mapper)
            {
                foreach (String fieldName in this._mapper.GetFields())
                {
                    this._header.PutField(_dict.GetFieldNum(fieldName),
                                            this._mapper.GetField(_data, fieldName));
                }
            }
        }
    }


}
