/*
 * Records an imported object and its file, with status, error, type, category, subcategory and
 * destination details. Most of these come as both a code or id and a display name. Childs holds
 * nested imports and is the only property without EntityMember.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    [Entity("TelteraImport")]
    public class Import : Entity
    {
        #region Fields

        private string _objectName;

        #endregion

        #region Constructors

        public Import()
        {
        }

        #endregion

        #region Properties

        [EntityMember]
        public string ObjectName { get { return _objectName == null ? null : _objectName.Trim(); } set { _objectName = value; } }

        [EntityMember]
        public string FileKey { get; set; }

        /// <summary>
        /// Status and Type are plain ints carried beside StatusName and TypeName. Nothing here
        /// keeps each code and its name in step.
        /// </summary>
        [EntityMember]
        public int Status { get; set; }

        [EntityMember]
        public string StatusName { get; set; }

        [EntityMember]
        public int ErrorCode { get; set; }

        [EntityMember]
        public string ErrorMessage { get; set; }

        [EntityMember]
        public int Type { get; set; }

        [EntityMember]
        public string TypeName { get; set; }

        [EntityMember]
        public Guid? CategoryId { get; set; }

        [EntityMember]
        public string CategoryName { get; set; }

        [EntityMember]
        public Guid? SubCategoryId { get; set; }

        [EntityMember]
        public string SubCategoryName { get; set; }

        [EntityMember]
        public bool IsGlobal { get; set; }

        [EntityMember]
        public string SaveInto { get; set; }

        public List<Import> Childs { get; set; }

        [EntityMember]
        public Guid? SourceId { get; set; }

        [EntityMember]
        public Guid? ObjectId { get; set; }

        [EntityMember]
        public string FileName { get; set; }

        [EntityMember]
        public Guid? TenantId { get; set; } //Filter Only

        [EntityMember]
        public Guid? DestinationObjectId { get; set; }

        #endregion

    }
}
