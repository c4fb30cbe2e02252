/*
 * Holds the single double index that PJDAddOn uses as its key.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJDAddOnKey
    {
        public double Addon_Index
        {
            get;
            set;
        }
    }
}
