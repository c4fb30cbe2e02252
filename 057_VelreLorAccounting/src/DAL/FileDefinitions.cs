/*
 * Holds string constants in two classes, eight for groups and three for items; each value equals
 * its constant's name, so editing a value changes the key every caller passes, while renaming a
 * constant does not.
 */
namespace VelreLor.Accounting.DAL
{
    public static class PRAatrixGroupCol
    {
        public const string AXGRPID = "AXGRPID";
        public const string AXGDESC = "AXGDESC";
        public const string AXSTATE = "AXSTATE";
        public const string AXTYPE = "AXTYPE";
        public const string AXEMPID = "AXEMPID";
        public const string AXW2DES = "AXW2DES";
        public const string AXSUBJ = "AXSUBJ";
        public const string AXACTIV = "AXACTIV";
    }
    public static class PRAatrixGroupItemCol
    {
        public const string AIGRPID = "AIGRPID";
        public const string AIPRID = "AIPRID";
        public const string AILEVEL = "AILEVEL";
    }
}
