/*
 * Links two query sources by their Guids, with a TwoWays flag. The three field and parameter ids
 * are nullable, so any of them may be left unset. The two query source ids are plain Guids and
 * read as Guid.Empty when unset.
 */
using System;

namespace MelsaLor.Framework.Models.Schema
{
    public class RelationshipSchema
    {
        public Guid? JoinFieldId { get; set; }
        public Guid? ForeignFieldId { get; set; }
        public Guid? ForeignStoredProcedureParameterId { get; set; }

        private Guid _joinQuerySourceId;
        private Guid _foreignQuerySourceId;
        private bool _twoWays;

        public Guid JoinQuerySourceId
        {
            get => _joinQuerySourceId;
            set => _joinQuerySourceId = value;
        }
        public Guid ForeignQuerySourceId
        {
            get => _foreignQuerySourceId;
            set => _foreignQuerySourceId = value;
        }
        public bool TwoWays
        {
            get => _twoWays;
            set => _twoWays = value;
        }
    }
}
