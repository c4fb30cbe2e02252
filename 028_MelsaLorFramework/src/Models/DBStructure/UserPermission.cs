/*
 * Represents one sharing grant on a report or dashboard: who it is assigned to, of which kind,
 * with which access right and at what position. The persisted AssignedTo and AssignedToNames
 * strings hold JSON arrays, and Accessors and AccessorNames convert them to and from lists on each
 * access. Several members without EntityMember carry display text for access rights and sharing,
 * and ResetId clears the link to the report or dashboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// Mapped to "TelteraUserPermission"; a row targets a report or a dashboard through the
    /// nullable ids below.
    /// </summary>
    [Entity("TelteraUserPermission")]
    public class UserPermission : Entity
    {
        /// <summary>The role or user the permission is assigned to (AssignedTo holds its id).</summary>
        public Guid? PrincipalId => Guid.TryParse(AssignedTo, out var id) ? id : null;
        public bool IsFolder { get; set; }
        public string ReportName { get; set; }
        public int ExecutionType { get; set; }

        private Guid? _reportId;

        [EntityMember]
        public Guid? ReportId
        {
            get => _reportId;
            set => _reportId = value;
        }

        private Guid? _dashboardId;

        [EntityMember]
        public Guid? DashboardId
        {
            get => _dashboardId;
            set => _dashboardId = value;
        }

        private string _assignedTo;

        [EntityMember]
        [TelteraJsonIgnore]
        public string AssignedTo
        {
            get => _assignedTo?.Trim();
            set => _assignedTo = value;
        }

        private string _assignedToNames;

        [EntityMember]
        [TelteraJsonIgnore]
        public string AssignedToNames
        {
            get => _assignedToNames?.Trim();
            set => _assignedToNames = value;
        }

        private AssignedType _assignedType;

        /// <summary>
        /// AssignedType, AccessRightId, Accessors, AccessorNames and TempId are the members marked
        /// HashCodeMember; the report and dashboard ids are not.
        /// </summary>
        [EntityMember]
        [HashCodeMember]
        public AssignedType AssignedType
        {
            get => _assignedType;
            set => _assignedType = value;
        }
        /// <summary>
        /// Uses the enum member's name; a value that matches no defined member comes out as its
        /// digits.
        /// </summary>
        public string AssignedTypeName => AssignedType.ToString();

        private Guid? _accessRightId;
        [EntityMember]
        [HashCodeMember]
        public Guid? AccessRightId
        {
            get => _accessRightId;
            set => _accessRightId = value;
        }

        /// <summary>
        /// Not persisted; held only on the object and trimmed on read like the other text fields.
        /// </summary>
        private string _accessRight;

        public string AccessRight
        {
            get => _accessRight?.Trim();
            set => _accessRight = value;
        }

        private string _shareWith;

        public string ShareWith
        {
            get => _shareWith?.Trim();
            set => _shareWith = value;
        }

        private int _position;

        [EntityMember]
        public int Position
        {
            get => _position;
            set => _position = value;
        }

        [HashCodeMember]
        public List<Guid> Accessors
        {
            get
            {
                // Blank or null AssignedTo gives null rather than an empty list; otherwise the
                // text must be a JSON array of Guids such as ["…"], or deserialization throws.
                if (string.IsNullOrWhiteSpace(AssignedTo))
                {
                    return null;
                }
                return JsonConvert.DeserializeObject<List<Guid>>(AssignedTo);
            }
            set
            {
                // Setting null stores the text "null", which is not blank, and the getter turns it
                // back into null; an empty list stores "[]" and reads back as an empty list.
                this.AssignedTo = JsonConvert.SerializeObject(value);
            }
        }

        [HashCodeMember]
        public List<string> AccessorNames
        {
            get
            {
                // Same rules as Accessors, but over AssignedToNames and strings.
                if (string.IsNullOrWhiteSpace(AssignedToNames))
                {
                    return null;
                }

                return JsonConvert.DeserializeObject<List<string>>(AssignedToNames);
            }
            set => this.AssignedToNames = JsonConvert.SerializeObject(value);
        }

        private string _tempId;

        [HashCodeMember]
        public string TempId
        {
            get => _tempId;
            set => _tempId = value;
        }

        // The admin data source of the access; global reports drop it.
        public string AdminDataSource { get; set; }

        private Guid? _reportAccessRightId;

        public Guid? ReportAccessRightId
        {
            get => _reportAccessRightId;
            set => _reportAccessRightId = value;
        }

        private string _reportAccessRights;

        public string ReportAccessRights
        {
            get => _reportAccessRights?.Trim();
            set => _reportAccessRights = value;
        }

        private Guid? _dashboardAccessRightId;

        public Guid? DashboardAccessRightId
        {
            get => _dashboardAccessRightId;
            set => _dashboardAccessRightId = value;
        }

        private string _dashboardAccessRights;

        public string DashboardAccessRights
        {
            get => _dashboardAccessRights?.Trim();
            set => _dashboardAccessRights = value;
        }

        /// <summary>
        /// Runs the base reset first, then detaches the grant from its report and dashboard and
        /// empties the two rights strings; this override leaves AssignedTo and Position alone.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();

            DashboardId = null;
            ReportId = null;
            // Empty string rather than null, so the trimming getters return "" after a reset.
            DashboardAccessRights = string.Empty;
            ReportAccessRights = string.Empty;
        }
        public GrantType GrantType { get; set; }
        public Guid GrantGuid { get; set; }
        public Guid? EffectTenantId { get; set; }
        public bool IsPermanent { get; set; }
        public int? Version { get; set; }
        public bool Deleted { get; set; }
    }
}
