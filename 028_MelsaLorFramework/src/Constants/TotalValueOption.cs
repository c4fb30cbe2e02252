/*
 * A total value is either a subtotal (0) or a grand total (1).
 */
namespace MelsaLor.Framework.Constants
{
    public enum TotalValueOption
    {
        SubTotal = 0,
        GrandTotal = 1
    }
}
