/*
 * Declares a security role with an identifier and a displayed flag.
 */
namespace VelreLor.Accounting.Domain
{
    public interface ISecurityRole
    {
        string SecurityRoleId { get; set; }
        bool Displayed { get; set; }
    }
}
