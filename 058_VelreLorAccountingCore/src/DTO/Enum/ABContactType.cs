/*
 * Contact kinds numbered from one: Company 1, Person 2, Group 3.
 */
namespace VelreLor.AccountingCore.DTO.Enum
{
    public enum ABContactType
    {
        Company = 1,

        Person,

        Group
    }
}
