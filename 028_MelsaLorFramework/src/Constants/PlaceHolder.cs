/*
 * Names used for paging: a bracketed field placeholder, plus row count and row number names.
 */
namespace MelsaLor.Framework.Constants
{
    public class PlaceHolder
    {
        public const string PagingField = "[PagingFieldPlaceHolder]";
        public const string TotalRows = "TotalRows";
        public const string RowNumber = "RowNumber";
    };
}
