/*
 * Attribute that holds a name string which, unlike EntityAttribute's, callers may reassign later.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class NodeNameAttribute : Attribute
    {
        public NodeNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
