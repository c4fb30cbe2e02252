/*
 * Has no access modifier, so the interface is internal to this assembly.
 */
namespace VelreLor.Accounting.DAL.HelperEntitites
{
    interface ICommitmentItemJobSearch
    {
        string Commitment { get; set; }
        ushort ItemNumber { get; set; }
        string Job { get; set; }
    }
}
