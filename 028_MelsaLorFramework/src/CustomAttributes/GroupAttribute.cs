/*
 * Attribute carrying a required GUID and an optional free-text description.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class GroupAttribute : Attribute
    {
        public Guid Uid;

        private string description;

        public GroupAttribute(string uid)
        {
            // Parses straight into the public Uid field. Text that is not a GUID throws a general
            // Exception that quotes it when the attribute is constructed.
            if (!Guid.TryParse(uid, out Uid))
            {
                throw new Exception(string.Format("Invalid Uid {0}", uid));
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
    }
}
