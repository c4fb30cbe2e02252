/*
 * Read-only contract for a custom list: its id and description, plus the field names holding each.
 */
namespace Sage.Formatting
{
    public interface ICustomListInformation
    {
        int Id
        {
            get;
        }

        string Description
        {
            get;
        }

        string IdFieldName
        {
            get;
        }

        string DescriptionFieldName
        {
            get;
        }
    }
}
