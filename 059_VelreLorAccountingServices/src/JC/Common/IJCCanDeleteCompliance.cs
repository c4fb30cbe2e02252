/*
 * Declares delete and vendor-change permission tests for commitments, jobs and vendors, a
 * parameterless message getter, and removal of a commitment's secondary vendors.
 */
namespace VelreLor.AccountingServices.JC.Common
{
    public interface IJCCanDeleteCompliance
    {
        bool CanChangeVendorOnCommitment(string commitment);
        bool CanDeleteCommitment(string commitment);
        bool CanDeleteJob(string job);
        bool CanDeleteVendor(string vendor);
        void DeleteSecondaryVendorsForCommitment(string commitment);
        string GetCanDeleteMessage();
    }
}
