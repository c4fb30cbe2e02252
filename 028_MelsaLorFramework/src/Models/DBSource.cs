/*
 * DBSource holds a list of query-source categories. Check sets the same Checked value on each
 * entry, and the null-conditional call skips a list that was set to null.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class DBSource
    {
        private List<QuerySourceCategory> _querySources;

        public DBSource()
        {
            QuerySources = new List<QuerySourceCategory>();
        }

        public List<QuerySourceCategory> QuerySources { get { return _querySources; } set { _querySources = value; } }

        /// <summary>
        /// Checks or unchecks every category of the source.
        /// </summary>
        public void Check(bool hasChecked)
        {
            QuerySources?.ForEach(i => i.Checked = hasChecked);
        }
    }
}
