/*
 * Carries a user id with two role id lists, one for added roles and one for removed roles; the
 * class never creates either list, so both read null until assigned.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.DBStructure
{
    public class ValidateUserRoleAssociationParam
    {
        private Guid? _userId;
        public Guid? UserId
        {
            get => _userId;
            set => _userId = value;
        }

        private List<Guid> _removedRoleIds;
        public List<Guid> RemovedRoleIds
        {
            get => _removedRoleIds;
            set => _removedRoleIds = value;
        }

        private List<Guid> _addedRoleIds;
        public List<Guid> AddedRoleIds
        {
            get => _addedRoleIds;
            set => _addedRoleIds = value;
        }
    }
}
