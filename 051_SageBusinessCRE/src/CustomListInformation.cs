/*
 * Wraps one DataRow as a custom list entry, reading its description and integer id from the
 * "Description" and "Id" columns each time a property is read.
 */
using System;
using System.Data;
using Sage.Formatting;


namespace Sage.Business.CRE
{
    //********************************************************
    public class CustomListInformation : Sage.Formatting.ICustomListInformation
    {
        private DataRow _row;

        public CustomListInformation(DataRow row)
        {
            _row = row;
        }

        public string Description { get { return _row[DescriptionFieldName].ToString(); } }

        public string DescriptionFieldName { get { return "Description"; } }

        public int Id { get { return Convert.ToInt32(_row[IdFieldName]); } }

        public string IdFieldName { get { return "Id"; } }
    }
}
