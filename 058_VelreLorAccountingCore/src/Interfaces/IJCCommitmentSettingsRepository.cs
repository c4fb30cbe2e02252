/*
 * Reads the keyless JCCommitmentSettings record and reports property field lengths.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IJCCommitmentSettingsRepository
    {
        /// <summary>
        /// Looks up a property by name and returns its field length.
        /// </summary>
        ushort GetFieldLength<JCCommitmentSettings>(string propertyName);

        /// <summary>
        /// Return the JCCommitmentSettings
        /// </summary>
        /// <returns>JCCommitmentSettings record</returns>
        JCCommitmentSettings Get();
    }
}
