using Sage.SQL.Common;
using System;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    /// <summary>
    /// A single name/value metadata entry; a value is held either as Text or as Integer.
    /// </summary>
    public class AttachmentMetadataDTO
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public AttachmentMetadataDTO()
        {
        }

        /// <summary>
        /// Constructor generating properties from a Metadata instance.
        /// </summary>
        /// <param name="metadata">Metadata instance</param>
        public AttachmentMetadataDTO(MetaData metadata)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }
            Name = metadata.Name;
            Text = metadata.Text;
            Integer = metadata.Integer;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets and sets Metadata Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets and sets Metadata text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets and sets Metadata integer
        /// </summary>
        public long? Integer { get; set; }

        /// <summary> 
        /// Read only: Determine if metadata element is system metadata
        /// </summary>
        public bool IsSystem
        {
            // A null Name counts as not system.
            get
            {
                bool ret = false;

                if (Name != null)
                {
                    // Any name with the "sys-" prefix in any letter case counts as system, for
                    // example "SYS-filesize".
                    ret = Name.StartsWith("sys-", StringComparison.CurrentCultureIgnoreCase);
                }

                return ret;
            }
        }
        #endregion
    }
}
