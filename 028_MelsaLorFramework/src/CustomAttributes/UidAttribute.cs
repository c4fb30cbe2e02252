/*
 * Attribute holding a GUID parsed from its string; text that is not a GUID throws a general
 * Exception naming it.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class UidAttribute : Attribute
    {
        public Guid Uid;

        public UidAttribute(string uid)
        {
            if (!Guid.TryParse(uid, out Uid))
            {
                throw new Exception(string.Format("Invalid Uid {0}", uid));
            }
        }
    }
}
