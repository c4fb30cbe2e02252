/*
 * Carries a single double Change_Request_Index as a key value, which stays 0 until the caller sets
 * it.
 */
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class PJDCRDetailTabKey
    {
        #region Fields And Properties
        public double Change_Request_Index { get; set; }	
        #endregion

        #region Constructors
        public PJDCRDetailTabKey()
        {
        }
        #endregion
    }
}
