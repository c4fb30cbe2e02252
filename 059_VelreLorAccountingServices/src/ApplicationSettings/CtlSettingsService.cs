using System;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// Reads and maintains file location records keyed by file abbreviation.
    /// </summary>
    public class CtlSettingsService : ICtlSettingsService
    {
        private readonly ICtlFileLocationsRepository _fileLocationsRepository;

        public CtlSettingsService(ICtlFileLocationsRepository fileLocationsRepository)
        {
            _fileLocationsRepository = fileLocationsRepository ?? throw new ArgumentNullException(nameof(fileLocationsRepository));
        }

        /// <summary>
        /// Gets the indicated file locations record.
        /// </summary>
        /// <param name="fileExtension">The file extension.</param>
        /// <returns>(<see cref="CtlFileLocations"/>) The file locations.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="fileExtension"/> is null.</exception>
        public CtlFileLocations Get(string fileExtension)
        {
            // A blank or whitespace extension is rejected. The resource text is passed as the
            // parameter name of the exception.
            if (string.IsNullOrWhiteSpace(fileExtension))
            {
                throw new ArgumentNullException(ValidationMessages.FileExtensionRequired);
            }

            // Get the record.
            var key = new CtlFileLocationsKey { file_abbreviation = fileExtension };
            return _fileLocationsRepository.Get(key);
        }

        /// <summary>
        /// Update the exported file location record
        /// </summary>
        /// <param name="fileLocations">(<see cref="CtlFileLocations"/>) The CtlFileLocations object.</param>
        /// <returns>void.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// The <paramref name="fileLocations"/> is null.
        /// or
        /// The file locations have no file extension.
        /// </exception>
        public void Modify(CtlFileLocations fileLocations)
        {
            if (fileLocations == null)
            {
                throw new ArgumentNullException(nameof(fileLocations));
            }

            if (string.IsNullOrWhiteSpace(fileLocations.file_abbreviation))
            {
                throw new ArgumentNullException(ValidationMessages.FileExtensionRequired);
            }

            // An existing record is updated only while ask_name is true. Clearing ask_name deletes
            // the record instead, and a missing record is always added, whatever ask_name holds.
            var key = fileLocations.PrimaryKey;
            if (_fileLocationsRepository.Exists(key))
            {
                if (fileLocations.ask_name)
                {
                    _fileLocationsRepository.Update(fileLocations);
                }
                else
                {
                    _fileLocationsRepository.Remove(key);
                }
            }
            else
            {
                _fileLocationsRepository.Add(fileLocations);
            }
        }
    }
}
