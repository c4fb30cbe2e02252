namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the QX Master data folder
    /// </summary>
    public class QXMasterDefs
    {
        /// <summary>
        /// Security User File Number
        /// </summary>
        public const int SecurityUserRecordNum = 1;

        /// <summary>
        /// Security Role File Number
        /// </summary>
        public const int SecurityRoleRecordNum = 4;
    }
}
