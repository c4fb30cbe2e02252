/*
 * Grid span kinds: data, vertical header, horizontal header or subtotal.
 */
namespace MelsaLor.Framework.Constants
{
    public enum SpanType
    {
        Data = 0,
        VerticalHeader = 1,
        HorizontalHeader = 2,
        SubTotal = 3
    }
}
