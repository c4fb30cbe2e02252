/*
 * Holds a single tax group string, with no validation or key attributes.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class TXMMasterTaxGroupKey
    {
        public string Tax_Group { get; set; }
    }
}
