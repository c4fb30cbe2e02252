/*
 * A plain data holder for one file entry in an import: its identity, category and sub-category
 * placement, type, global flag, source link, ordering index and tenant details. Every property
 * only reads or writes a backing field or an auto-property, with no validation, so keeping the
 * values consistent is up to the callers.
 */
using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.ImportManagement.External;

namespace MelsaLor.Framework.Models.ImportManagement
{
    public class FileContent
    {
        /// <summary>
        /// Non-nullable, so Id reads as Guid.Empty until it is assigned.
        /// </summary>
        private Guid id;
        private String name;
        /// <summary>
        /// The category and sub-category ids are nullable, so an entry can carry a name with no id.
        /// </summary>
        private Guid? categoryId;
        private String categoryName;
        private Guid? subCategoryId;
        private String subCategoryName;
        private CategoryType type;
        private bool isGlobal;
        private Guid? sourceId;
        /// <summary>
        /// Reads as 0 when it is never set.
        /// </summary>
        private int index;
        private string tab;
                
        public FileContent() { }

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public Guid? CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        public String CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; }
        }

        public Guid? SubCategoryId
        {
            get { return subCategoryId; }
            set { subCategoryId = value; }
        }

        public String SubCategoryName
        {
            get { return subCategoryName; }
            set { subCategoryName = value; }
        }

        public CategoryType Type
        {
            get { return type; }
            set { type = value; }
        }

        public bool IsGlobal
        {
            get { return isGlobal; }
            set { isGlobal = value; }
        }

        public Guid? SourceId
        {
            get { return sourceId; }
            set { sourceId = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        [TelteraJsonIgnore]
        public string Tab
        {
            get { return tab; }
            set { tab = value; }
        }
        /// <summary>
        /// These three are auto-properties with no backing fields, and they stay null until set.
        /// </summary>
        public Guid? SchemaId { get; set; }
        public Guid? TenantId { get; set; }
        public string Alias { get; set; }
    }
}
