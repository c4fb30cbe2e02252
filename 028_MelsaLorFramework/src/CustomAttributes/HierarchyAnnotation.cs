/*
 * A node in a tree over types. It records its type, the property that reaches it, its parent and
 * children, whether it is a collection, and wrapped property infos. The constructor starts both
 * lists empty.
 */
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MelsaLor.Framework.CustomAttributes
{
    public class HierarchyAnnotation
    {
        public HierarchyAnnotation()
        {
            PropertyInfos = new List<PropertyInfoWrapper>();
            Childs = new List<HierarchyAnnotation>();
        }
        public Type CurrentType { get; set; }
        public HierarchyAnnotation Parent { get; set; }
        public bool IsCollection { get; set; }
        public List<PropertyInfoWrapper> PropertyInfos { get; set; }
        public PropertyInfo PropertyInfo { get; set; }
        public List<HierarchyAnnotation> Childs { get; set; }
    }
}
