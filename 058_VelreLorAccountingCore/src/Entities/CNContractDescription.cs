/*
 * Holds a contract key and its description in a private struct, exposed through a PrimaryKey
 * override and two properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace VelreLor.AccountingCore.Entities
{
    public class CNContractDescription : EntityBase<String>
    {
        private struct CNContractDescriptionData
        {
            internal string _Contract;
            internal string _Description;
        }

        private CNContractDescriptionData _data;

        public override String PrimaryKey
        {
            get { return _data._Contract; }
            // Writes the same member as Contract but makes no OnPropertyChanged call, so a key
            // change made here is not announced, while one made through Contract is.
            set { _data._Contract = value; }
        }

        /// <summary>
        /// Contract
        /// </summary>
        public String Contract
        {
            get { return _data._Contract; }
            set { _data._Contract = value; OnPropertyChanged(nameof(Contract)); }
        }

        /// <summary>
        /// Description
        /// </summary>
        public String Description
        {
            get { return _data._Description; }
            set { _data._Description = value; OnPropertyChanged(nameof(Description)); }
        }
    }
}
