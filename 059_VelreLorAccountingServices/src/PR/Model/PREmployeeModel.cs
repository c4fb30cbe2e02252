using VelreLor.AccountingServices.Common;
using System;
using System.ComponentModel;
using System.Globalization;

namespace VelreLor.AccountingServices.PR.Model
{
    /// <summary>
    /// PR Employee Model
    /// </summary>
    /// <seealso cref="VelreLor.AccountingServices.Common.SetupModelBase{System.String}" />
    /// <seealso cref="System.ComponentModel.IDataErrorInfo" />
    public class PREmployeeModel : SetupModelBase<string>, IDataErrorInfo
    {
        /// <summary>
        /// Gets or sets the primary key.
        /// </summary>
        /// <value>The primary key.</value>
        public override string PrimaryKey
        {
            // PrimaryKey and Id share one stored value, so setting either changes both.
            get { return this.Id; }
            set { this.Id = value; }
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id
        {
            get { return this.GetPropertyValue<string>(nameof(this.Id)); }
            set { this.SetPropertyValue(value, nameof(this.Id)); }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return this.GetPropertyValue<string>(nameof(this.Name)); }
            set { this.SetPropertyValue(value, nameof(this.Name)); }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return this.GetPropertyValue<string>(nameof(this.Title)); }
            set { this.SetPropertyValue(value, nameof(this.Title)); }
        }

        /// <summary>
        /// Gets or sets the occupation.
        /// </summary>
        /// <value>The occupation.</value>
        public string Occupation
        {
            get { return this.GetPropertyValue<string>(nameof(this.Occupation)); }
            set { this.SetPropertyValue(value, nameof(this.Occupation)); }
        }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>The country.</value>
        public string Country
        {
            get { return this.GetPropertyValue<string>(nameof(this.Country)); }
            set { this.SetPropertyValue(value, nameof(this.Country)); }
        }

        /// <summary>
        /// Gets or sets the address1.
        /// </summary>
        /// <value>The address1.</value>
        public string Address1
        {
            get { return this.GetPropertyValue<string>(nameof(this.Address1)); }
            set { this.SetPropertyValue(value, nameof(this.Address1)); }
        }

        /// <summary>
        /// Gets or sets the address2.
        /// </summary>
        /// <value>The address2.</value>
        public string Address2
        {
            get { return this.GetPropertyValue<string>(nameof(this.Address2)); }
            set { this.SetPropertyValue(value, nameof(this.Address2)); }
        }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City
        {
            get { return this.GetPropertyValue<string>(nameof(this.City)); }
            set { this.SetPropertyValue(value, nameof(this.City)); }
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public string State
        {
            get { return this.GetPropertyValue<string>(nameof(this.State)); }
            set { this.SetPropertyValue(value, nameof(this.State)); }
        }

        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        /// <value>The zip.</value>
        public string Zip
        {
            get { return this.GetPropertyValue<string>(nameof(this.Zip)); }
            set { this.SetPropertyValue(value, nameof(this.Zip)); }
        }

        /// <summary>
        /// Gets or sets the foreign state.
        /// </summary>
        /// <value>The foreign state.</value>
        public string ForeignState
        {
            get { return this.GetPropertyValue<string>(nameof(this.ForeignState)); }
            set { this.SetPropertyValue(value, nameof(this.ForeignState)); }
        }

        /// <summary>
        /// Gets or sets the foreign zip.
        /// </summary>
        /// <value>The foreign zip.</value>
        public string ForeignZip
        {
            get { return this.GetPropertyValue<string>(nameof(this.ForeignZip)); }
            set { this.SetPropertyValue(value, nameof(this.ForeignZip)); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [electronic w2].
        /// </summary>
        /// <value><c>true</c> if [electronic w2]; otherwise, <c>false</c>.</value>
        public bool ElectronicW2
        {
            get { return this.GetPropertyValue<bool>(nameof(this.ElectronicW2)); }
            set { this.SetPropertyValue(value, nameof(this.ElectronicW2)); }
        }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get { return this.GetPropertyValue<string>(nameof(this.Email)); }
            set { this.SetPropertyValue(value, nameof(this.Email)); }
        }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>The phone.</value>
        public string Phone
        {
            get { return this.GetPropertyValue<string>(nameof(this.Phone)); }
            set { this.SetPropertyValue(value, nameof(this.Phone)); }
        }

        /// <summary>
        /// Gets or sets the mobile.
        /// </summary>
        /// <value>The mobile.</value>
        public string Mobile
        {
            get { return this.GetPropertyValue<string>(nameof(this.Mobile)); }
            set { this.SetPropertyValue(value, nameof(this.Mobile)); }
        }

        /// <summary>
        /// Gets or sets the pay group.
        /// </summary>
        /// <value>The pay group.</value>
        public string PayGroup
        {
            get { return this.GetPropertyValue<string>(nameof(this.PayGroup)); }
            set { this.SetPropertyValue(value, nameof(this.PayGroup)); }
        }

        /// <summary>
        /// Gets or sets the gender.
        /// </summary>
        /// <value>The gender.</value>
        public PREmployeeGender Gender
        {
            get { return this.GetPropertyValue<PREmployeeGender>(nameof(this.Gender)); }
            set { this.SetPropertyValue(value, nameof(this.Gender)); }
        }

        /// <summary>
        /// Gets or sets the skill level.
        /// </summary>
        /// <value>The skill level.</value>
        public PREmployeeSkillLevel SkillLevel
        {
            get { return this.GetPropertyValue<PREmployeeSkillLevel>(nameof(this.SkillLevel)); }
            set { this.SetPropertyValue(value, nameof(this.SkillLevel)); }
        }

        /// <summary>
        /// Gets or sets the ethnicity.
        /// </summary>
        /// <value>The ethnicity.</value>
        public PREmployeeEthnicity Ethnicity
        {
            get { return this.GetPropertyValue<PREmployeeEthnicity>(nameof(this.Ethnicity)); }
            set { this.SetPropertyValue(value, nameof(this.Ethnicity)); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [sm employee].
        /// </summary>
        /// <value><c>true</c> if [sm employee]; otherwise, <c>false</c>.</value>
        public bool SMEmployee
        {
            get { return this.GetPropertyValue<bool>(nameof(this.SMEmployee)); }
            set { this.SetPropertyValue(value, nameof(this.SMEmployee)); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [prefer french].
        /// </summary>
        /// <value><c>true</c> if [prefer french]; otherwise, <c>false</c>.</value>
        public bool PreferFrench
        {
            get { return this.GetPropertyValue<bool>(nameof(this.PreferFrench)); }
            set { this.SetPropertyValue(value, nameof(this.PreferFrench)); }
        }

        /// <summary>
        /// Gets or sets the birth date.
        /// </summary>
        /// <value>The birth date.</value>
        public DateTime? BirthDate
        {
            get { return this.GetPropertyValue<DateTime?>(nameof(this.BirthDate)); }
            set { this.SetPropertyValue(value, nameof(this.BirthDate)); }
        }

        /// <summary>
        /// Gets or sets the SSN formatted.
        /// </summary>
        /// <value>The SSN formatted.</value>
        public string SSNFormatted
        {
            get
            {
                // A valid SSN is always shown from the numeric value, so 123456789 reads
                // "123-45-6789" whatever text was last stored.
                if (this.IsValidSSN)
                {
                    return this.SSN.ToString("000-00-0000", CultureInfo.InvariantCulture);
                }

                // For an invalid or zero SSN, the raw text the user typed is returned, so it stays
                // visible for correction.
                return this.GetPropertyValue<string>(nameof(this.SSNFormatted));
            }
            set
            {
                // The raw text is stored before parsing so that an unparsable entry is kept for
                // display; a null value throws at Replace.
                this.SetPropertyValue(value, nameof(this.SSNFormatted));
                // Dashes are stripped before parsing, so "123-45-6789" and "123456789" both give
                // 123456789.
                if (uint.TryParse(value.Replace("-", string.Empty), out uint ssn))
                {
                    this.SSN = ssn;
                }
                else
                {
                    // Unparsable or out-of-range text sets SSN to 0, which IsValidSSN rejects, so
                    // the field reports an error.
                    this.SSN = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the SSN.
        /// </summary>
        /// <value>The SSN.</value>
        public uint SSN
        {
            get { return this.GetPropertyValue<uint>(nameof(this.SSN)); }
            set
            {
                // SSNFormatted is raised only when the stored value really changed, so bindings
                // refresh the formatted text just once.
                if (this.SetPropertyValue(value, nameof(this.SSN)))
                {
                    this.OnPropertyChanged(nameof(this.SSNFormatted));
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <value>The <see cref="System.String"/>.</value>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(this.Phone):
                        // Only an empty Phone string is an error; a null Phone passes this check.
                        if (this.Phone != null && this.Phone.Length == 0)
                        {
                            return "Enter a value for this required field.";
                        }

                        break;

                    case nameof(this.SSN):
                    // Both SSN names give the same message, so the error shows whichever of the
                    // two fields a view binds to.
                    case nameof(this.SSNFormatted):
                        if (!this.IsValidSSN)
                        {
                            return "Invalid Social security number";
                        }

                        break;

                    default:
                        break;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>The error.</value>
        /// <exception cref="NotImplementedException"></exception>
        public string Error
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid SSN.
        /// </summary>
        /// <value><c>true</c> if this instance is valid SSN; otherwise, <c>false</c>.</value>
        private bool IsValidSSN
        {
            // Up to nine digits count as valid, leading zeros allowed, from 1 to
            // 999999999; 0 fails.
            get { return this.SSN > 0 && this.SSN <= 999999999; }
        }
    }
}
