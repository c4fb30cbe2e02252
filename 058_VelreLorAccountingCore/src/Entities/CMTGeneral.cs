/*
 * Keeps three unsigned run counters in a private struct, with each property storing its value and
 * then calling OnPropertyChanged with its own name. A static dictionary maps each property name to
 * a spaced display name so that error messages can show the readable form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Cash Management General Info Entity
    /// </summary>
    public class CMTGeneral : EntityBase<Int16>
    {
        #region UI Mapping Dictionary

        /// <summary>
        /// Maps C# property names to UI display names for use in error messages.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = 
            new Dictionary<string, string>()
            {
                { "Last_Run", "Last Run" },
                { "Last_Cash_Detail_Run", "Last Cash Detail Run" },
                { "Last_Tax_Detail_Run", "Last Tax Detail Run" }
            };

        /// <summary>
        /// Retrieves a human readable description for use in an error message from a c# property name.
        /// </summary>
        /// <param name="propertyName">The c# property name.</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Checking here reports the caller's parameter name; passing null straight to
            // TryGetValue would fail inside the dictionary instead.
            if (propertyName == null) { throw new ArgumentNullException("propertyName"); }
            string description;
            // The lookup is case-sensitive and leaves description null on a miss, so "Last_Run"
            // returns "Last Run" while "last_run" or any unmapped name returns null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }

        #endregion

        /// <summary>
        /// Because this is a struct field, a new entity starts with all three counters at 0.
        /// </summary>
        private CMTGeneralData _data;

        #region Properties

        public uint Last_Run
        {
            get 
            {
                return this._data.Last_Run; 
            }
            set
            {
                _data.Last_Run = value;
                OnPropertyChanged("Last_Run");
            }
        }

        public uint Last_Cash_Detail_Run
        {
            get 
            {
                return this._data.Last_Cash_Detail_Run; 
            }
            set
            {
                _data.Last_Cash_Detail_Run = value;
                OnPropertyChanged("Last_Cash_Detail_Run");
            }
        }

        public uint Last_Tax_Detail_Run
        {
            get 
            {
                return this._data.Last_Tax_Detail_Run; 
            }
            set
            {
                _data.Last_Tax_Detail_Run = value;
                OnPropertyChanged("Last_Tax_Detail_Run");
            }
        }
        #endregion

        private struct CMTGeneralData
        {
            internal uint Last_Run;
            internal uint Last_Cash_Detail_Run;
            internal uint Last_Tax_Detail_Run;
        }
    }
}
