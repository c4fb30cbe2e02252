using System;

namespace MelsaLor.Framework.Attributes
{
    /// <summary>
    /// The key string a member is written under in a schema or settings JSON.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SchemaKeyAttribute : Attribute
    {
        public SchemaKeyAttribute(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
    }
}
