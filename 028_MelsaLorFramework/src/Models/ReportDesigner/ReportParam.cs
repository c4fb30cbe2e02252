/*
 * Base report parameter with an id and a name, each a plain property over a private field, and
 * extended by ReportCategoryParam.
 */
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportParam
    {
        private Guid _id;
        private string _name;

        public ReportParam()
        {
        }

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
