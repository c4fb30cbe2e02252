// Written from its callers (062's ABGroupMemberRepository); no source of it was in the first commit.
namespace VelreLor.AccountingCore
{
    /// <summary>The type a new group member gets: an account, the company member type (ABConstants.GroupMemberTypeEnum.Company).</summary>
    public enum ABGroupType : short
    {
        Account = 1
    }
}
