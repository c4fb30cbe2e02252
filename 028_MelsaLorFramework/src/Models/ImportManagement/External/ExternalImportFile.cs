using System;
using System.ComponentModel.DataAnnotations;
using MelsaLor.Resource;

namespace MelsaLor.Framework.Models.ImportManagement.External
{
    /// <summary>
    /// One file in an external import. Its attributes are checked by ValidateValidModel in the base
    /// class.
    /// </summary>
    public class ExternalImportFile : BaseMetadataValidation
    {
        public ExternalImportFile() { }
        /// <summary>
        /// (Required) External File ID
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalFileIdRequired")]
        public string FileId { get; set; }

        /// <summary>
        /// (Optional) If specified, it must be within 256 characters.
        /// If specified but not existed in System, new category with the name will be auto-created.
        /// If not specified, or specified, but the category is not found, it will just be imported without category   
        /// </summary>
        [StringLength(256, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalLengthCategoryName")]
        public string CategoryName { get; set; }

        /// <summary>
        /// (Optional) If specified, it must be within 256 characters.
        /// If specified but not existed in System, new sub-category with the name will be auto-created.
        /// If not specified, or specified, but the sub-category is not found, it will just be imported without sub-category   
        /// </summary>
        [StringLength(256, ErrorMessageResourceType = typeof(Messages), ErrorMessageResourceName = "ExternalLengthSubCategoryName")]
        public string SubCategoryName { get; set; }
        /// <summary>
        /// True to import as global file, False to  import as not-global file
        /// </summary>
        public bool IsGlobal { get; set; }

        // The exported file's text, its category and its organization unit, as the import
        // request hands them on to the export definition it reads the source report from.
        public string File { get; set; }
        public string Category { get; set; }
        public Guid? OrganizationUnitId { get; set; }
        public string OrganizationUnitName { get; set; }
        public string OrganizationUnitFullPath { get; set; }
    }
}
