/*
 * A repeatable class attribute that describes one supported database server type by GUID id, short
 * name and full name. The values are given either as three strings or as one pipe-separated
 * string.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DBServerTypeSupporting : Attribute
    {
        public DBServerTypeSupporting(string databaseTypeId, string shortDbTypeName, string databaseTypeName)
        {
            // Guid.Parse throws FormatException on a bad id, so the failure appears when the
            // attribute is read through reflection.
            DatabaseTypeId = Guid.Parse(databaseTypeId);
            DatabaseTypeName = databaseTypeName;
            ShortDbTypeName = shortDbTypeName;
        }

        /// <summary>
        /// For example, "id|short|full" fills all three values, while "id|short" leaves
        /// DatabaseTypeName null. Split always returns at least one piece, so the id is always
        /// parsed.
        /// </summary>
        public DBServerTypeSupporting(string databaseSupportInfo)
        {
            var splitInfo = databaseSupportInfo.Split(new[] { '|' });

            if (splitInfo.Length > 0)
                DatabaseTypeId = Guid.Parse(splitInfo[0]);

            if (splitInfo.Length > 1)
                ShortDbTypeName = splitInfo[1];

            if (splitInfo.Length > 2)
                DatabaseTypeName = splitInfo[2];
        }

        public Guid DatabaseTypeId { get; private set; }
        public string DatabaseTypeName { get; private set; }
        public string ShortDbTypeName { get; private set; }
    }
}
