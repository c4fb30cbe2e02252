/*
 * Extends ContentContainer with one settable Name, kept in a private field with no checks and null
 * until assigned.
 */
namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class CustomContentContainer : ContentContainer
    {
        private string _name;

        public CustomContentContainer()
        {
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
