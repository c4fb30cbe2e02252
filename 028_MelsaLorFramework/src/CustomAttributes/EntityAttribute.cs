/*
 * Attribute that holds one name string, fixed once the constructor sets it.
 */
using System;

namespace MelsaLor.Framework.CustomAttributes
{
    public class EntityAttribute : Attribute
    {
        public EntityAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
