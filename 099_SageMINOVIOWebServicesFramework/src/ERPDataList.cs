/*
 * Holds the records for one entity, with an AtEnd flag that starts true. Sort uses
 * ERPData.CompareTo, so records end up in token order. The sort is unstable, so equal tokens may
 * swap places, and a comparison failure surfaces as InvalidOperationException.
 */
using System;
using System.Collections.Generic;

namespace Sage.MINOVIO.WebServices.Framework
{
    public class ERPDataList
    {
        List<ERPData> dataList;
        string _entityName;

        public ERPDataList(string entityName)
        {
            _entityName = entityName;
            dataList = new List<ERPData>();
        }
        public List<ERPData> DataList
        {
            get
            {
                return dataList;
            }
        }

        bool _atEnd = true;
        public bool AtEnd
        {
            get
            {
                return _atEnd;
            }
            set
            {
                _atEnd = value;
            }
        }

        public string EntityName
        {
            get
            {
                return _entityName;
            }
            set
            {
                _entityName = value;
            }
        }

        public void Sort()
        {
            DataList.Sort();
        }
    }
}
