/*
 * Holds the single double index that PJChangeOrder uses as its key.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJChangeOrderKey
    {
        public double Change_Order_Index
        {
            get;
            set;
        }
    }
}
