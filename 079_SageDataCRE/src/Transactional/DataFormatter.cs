/*
 * Implements IDataFormat by passing each call to a private DataFormat instance, with the virtual
 * data folder given at construction added as the first argument. The formatting itself happens in
 * DataFormat.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
    public sealed class DataFormatter : IDataFormat
    {
        public DataFormatter(IVirtualDataFolder DataFolder)
        {
            _folder = DataFolder;
        }

        public string FormatField(Int32 fieldcode, Int32 sectionnumber, String data)
        {
            return _internalFormatter.FormatField(_folder, fieldcode, sectionnumber, data);
        }

        public string UnformatField(Int32 fieldcode, Int32 sectionnumber, String data)
        {
            DataFormat df = new DataFormat();
            return _internalFormatter.UnformatField(_folder, fieldcode, sectionnumber, data);
        }

        public String GetSection(Int32 fieldcode, Int32 sectionnumber, Int32 section, String data)
        {
            return _internalFormatter.GetSection(_folder, fieldcode, sectionnumber, section, data);
        }
        public short GetNumSections(int fieldcode)
        {
            return _internalFormatter.GetNumSections(_folder, fieldcode);
        }

        private IVirtualDataFolder _folder;
        /// <summary>
        /// A single DataFormat is created with each formatter and serves all four methods.
        /// </summary>
        private DataFormat _internalFormatter = new DataFormat();
    }
}
