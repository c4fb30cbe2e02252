/*
 * Holds a report metadata entry's name, text and optional integer, copied from a MetaData record,
 * and flags system entries by name prefix.
 */
using Sage.SQL.Common;
using System;

namespace VelreLor.AccountingSQLRepositories.DTO
{
	public class ReportMetadataDTO
	{
        public ReportMetadataDTO()
        {
        }

        /// <summary>
        /// Throws ArgumentNullException on null and otherwise copies only Name, Text and Integer.
        /// </summary>
        public ReportMetadataDTO(MetaData metadata)
        {
            if(metadata == null)
                throw new ArgumentNullException(nameof(metadata));

            this.Name = metadata.Name;
            this.Text = metadata.Text;
            this.Integer = metadata.Integer;
        }

        public string Name { get; set; }

		public string Text { get; set; }

		public long? Integer { get; set; }

		/// <summary>
		/// System tags are marked by a name starting with "sys-".
		/// </summary>
		public bool IsSystem
        {
            get
            {
                var result = false;

                // A null Name counts as not system, which avoids calling StartsWith on null.
                if(Name != null)
                {
                    // The match ignores case under the current culture, so "SYS-Totals" and
                    // "sys-totals" both count as system entries.
                    result = Name.StartsWith("sys-", StringComparison.CurrentCultureIgnoreCase);
                }

                return result;
            }
        }
	}
}
