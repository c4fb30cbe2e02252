/*
 * Commitment kinds numbered from one, so the default zero names neither.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum CommitmentType
    {
        Subcontract = 1,
        PurchaseOrder,
    }
}
