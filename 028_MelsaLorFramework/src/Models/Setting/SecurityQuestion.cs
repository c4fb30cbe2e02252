/*
 * Defines one security question offered to a tenant: its text, its tenant id and an order number.
 * TenantId is nullable, so a question may carry no tenant. OrderNumber is a plain int, so a
 * question whose order was never set reads 0.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using System;

namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// Stored under the entity name "TelteraSecurityQuestion"; the members marked EntityMember are
    /// persisted.
    /// </summary>
    [Entity("TelteraSecurityQuestion")]
    public class SecurityQuestion : Entity
    {
        private Guid? _tenantId;
        private string _question;
        private int _orderNumber;

        [EntityMember]
        public Guid? TenantId
        {
            get { return _tenantId; }
            set { _tenantId = value; }
        }

        [EntityMember]
        public string Question
        {
            get { return _question; }
            set { _question = value; }
        }

        [EntityMember]
        public int OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }
    }
}
