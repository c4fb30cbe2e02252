/*
 * A plain data holder that pairs a name and a file key with a destination Guid and a global flag,
 * and each property only reads or writes its private field.
 */
using System;

namespace MelsaLor.Framework.Models.ImportManagement.OverrideValidation
{
    public class OverrideObject
    {
        private string _name;
        /// <summary>
        /// A non-nullable Guid, so it reads as Guid.Empty until it is set.
        /// </summary>
        private Guid _destinationId;
        private bool _isGlobal;
        private string _fileKey;
        public OverrideObject()
        {
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Guid DestinationId
        {
            get { return _destinationId; }
            set { _destinationId = value; }
        }

        public bool IsGlobal
        {
            get { return _isGlobal; }
            set { _isGlobal = value; }
        }

        public string FileKey
        {
            get { return _fileKey; }
            set { _fileKey = value; }
        }
    }
}
