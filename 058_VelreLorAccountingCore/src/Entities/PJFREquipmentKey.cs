/*
 * Key type holding only Equipment_Index, the sole PJFREquipment key component.
 */
namespace VelreLor.AccountingCore.Entities
{

    public class PJFREquipmentKey
    {
        public double Equipment_Index { get; set; }
    }
}
