/*
 * A node in a tree of categories: each node holds a name, a global flag and its override objects,
 * and its sub-categories are themselves ImportCategory nodes, so the tree can nest to any depth.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ImportManagement.OverrideValidation
{
    public class ImportCategory
    {

        private string _name;
        private List<OverrideObject> _objects;
        private bool _isGlobal;
        private List<ImportCategory> _subCategories;

        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them at once, though the
        /// setters can still replace either list with null.
        /// </summary>
        public ImportCategory()
        {
            Objects = new List<OverrideObject>();
            SubCategories = new List<ImportCategory>();
        }



        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<OverrideObject> Objects
        {
            get { return _objects; }
            set { _objects = value; }
        }

        public bool IsGlobal
        {
            get { return _isGlobal; }
            set { _isGlobal = value; }
        }

        public List<ImportCategory> SubCategories
        {
            get { return _subCategories; }
            set { _subCategories = value; }
        }
    }
}
