/*
 * Holds the two ushort parts, Field_Code and Section, of a composite key.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class CtlSectionsKey
    {
        public ushort Field_Code { get; set; }

        public ushort Section { get; set; }
    }
}
