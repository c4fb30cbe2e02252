namespace Sage.MINOVIO.WebServices.DataObjects
{
    using System;
    using Sage.MINOVIO.WebServices.Resources;

    /// <summary>
    /// NameParser utility class
    /// </summary>

    class NameParser
    {
        /// <summary>
        /// The length checks below reserve exactly one character for whatever ConcatNames puts
        /// between the two names.
        /// </summary>
        const int maxLength = 30;
        // if both names are given
        public static string ConcatenateName(string firstName, string lastName, ref bool truncated)
        {
            // Both names null or empty give an empty string. Emptiness is tested before trimming,
            // so a name of only spaces counts as given and trims to empty.
            string adjustedName = string.Empty;
            // truncated? default to false
            truncated = false; 
            // make sure we have both a first and last name on intial call
            if (string.IsNullOrEmpty(firstName))
            {
				// No valid first name given - just return last name
				if (!String.IsNullOrEmpty(lastName))
				{
                    lastName = lastName.Trim();
					// Truncate here if necessary
					if(maxLength < lastName.Length)
					{
						truncated = true;
					}
					adjustedName = lastName.Substring(0, Math.Min(maxLength, lastName.Length));
				}
            }
            else if (!string.IsNullOrEmpty(lastName))
            {
                firstName = firstName.Trim();
                lastName = lastName.Trim();
				// We have first and last names.
				if(firstName.Length + lastName.Length + 1 <= maxLength)
				{
					adjustedName = string.Format(Strings.ConcatNames, firstName, lastName);
				}
				else if(lastName.Length + 2 <= maxLength)
				{
					// Falls back to initial plus last name; the +2 covers the initial and the
					// separator. Reaching here means the first name has at least two characters,
					// so Substring(0, 1) cannot fail. Example: "Alexander" and
					// "Montgomery-Fitzwilliams" need 9 + 23 + 1 = 33, but 23 + 2 = 25 fits.
					truncated = true;
					adjustedName = string.Format(Strings.ConcatNames, firstName.Substring(0, 1), lastName);
				}
				else
				{
					// The first name is dropped, so truncated is true even when the last name
					// itself fits, as with 29 characters.
					truncated = true;
					adjustedName = lastName.Substring(0, Math.Min(maxLength, lastName.Length));
				}
            }
            else
            {
                firstName = firstName.Trim();
                // No valid last name given - just return first name
				if(maxLength < firstName.Length)
				{
					truncated = true;
				}
				adjustedName = firstName.Substring(0, Math.Min(maxLength, firstName.Length));
            }
            return adjustedName;
        }

        /// <summary>
        /// Moves the word after the last space to the front, so "Mary Ann Smith" becomes "Smith
        /// Mary Ann". A name with no inner space comes back trimmed but otherwise unchanged.
        /// </summary>
        public static string CreateSortName(string wholeName)
        {
            wholeName = wholeName.Trim();
            // find the last occurrence of a single space
			int lastIndex = wholeName.LastIndexOf(" ");

			if (lastIndex >= 0)
			{
				// Grab off the last name
				string lastName = wholeName.Substring(lastIndex);
				// remove the last name from the string, also removing the space
				wholeName = wholeName.Remove(lastIndex);
				// Removes extra spaces left when words were separated by more than one space, as
				// in "Mary  Smith".
				wholeName = wholeName.Trim();
				// trim the space off the beginning of the last name string
				lastName = lastName.Trim();
				// add a space to the end of the last name, for good measure (to make sure
				// anything appended to the end of this string is seen as a first name)
				lastName = lastName.PadRight(lastName.Length + 1);
				// prepend the last name string to the first name string
				wholeName = wholeName.Insert(0, lastName);
			}
			return wholeName;
		}

    }

    /// <summary>
    /// PhoneParser utility class
    /// </summary>
    class PhoneParser
    {
        // Max length of field, returned values do not include delimiters
        const int maxLength = 15;
        // Default format mask indicates that the area code will be populated in () using a
        // '-' to separate the 3 digit prefix from the 4 digit number
        string formatMask = "(xxx) yyy-zzzz";
        /// <summary>
        /// Only these six characters count as formatting; '+', letters and tabs survive
        /// StripOutDelimiters.
        /// </summary>
        const string delimiters = "()- .,";
        const string defaultFormatMask = "(xxx) yyy-zzzz";

        // indicates the desired output format for retrieved phone numbers. An invalid
        // mask falls back to the default format mask.
        public string FormatMask
        {
            get
            {
                return formatMask;
            }
            set
            {
                formatMask = value;
                // A non-null mask that fails validation is replaced by the default, so the
                // placeholders ParsePhone and BuildPhone look for stay present.
                if (!ValidFormatMask(formatMask))
                {
                    formatMask = defaultFormatMask;
                }
            }
        }

        // area code and phone number are entered separately in the ERP, so our promise to the
        // user is that the phone number we're given is in a valid phone format. If it's not 
        // we'll return it in a semi-normalized format i.e., strip out delimiters and truncate if too long.
        // NOTE:  ERP will store 15 chars only. Here we assume that return values do not
        // include delimiters and thus apply a slightly more generous maximum length (just use format mask)
        public string BuildPhone(string areaCode, string phone, ref bool truncated)
        {
            truncated = false;
            string adjustedPhone = "";

            // we want to use the format mask if possible
            string fullPhone = areaCode + phone;
            string phoneNum = "";

            string source = fullPhone;
            // Digits from both parts are counted together. Example: "604" and "555-1234" give
            // "6045551234", which the default mask turns into "(604) 555-1234".
            for (int i = 0; i < source.Length; i++)
            {
                char ch = source[i];
                if (Char.IsDigit(ch))
                    phoneNum += ch.ToString();
            }

            // If we have a valid US phone number, format it!!
            if ((10 == phoneNum.Length) && (areaCode.Length > 0) && (phone.Length > 0))
            {
                // Both parts must be non-empty, so ten digits typed into one field go to
                // _BuildPhone. truncated stays false on this path.
                adjustedPhone = formatMask.Replace("xxx", phoneNum.Substring(0, 3));
                adjustedPhone = adjustedPhone.Replace("yyy", phoneNum.Substring(3, 3));
                adjustedPhone = adjustedPhone.Replace("zzzz", phoneNum.Substring(6));
            }
            else
            {
                adjustedPhone = _BuildPhone(areaCode, phone, ref truncated);
            }
            return adjustedPhone;
        }

        // Given string WITHOUT delimiters, take it apart and build area code and phone
        public void ParsePhone(string fullPhone, 
                               ref string areaCode, 
                               ref string phone)
        {
            areaCode = "";
            phone = "";

            // Only delimiter characters are removed before counting, so any other symbol makes the
            // count miss 7 and 10 and the input comes back unchanged. Example: "+1 604 555 1234"
            // leaves 12 characters.
            string phoneNum = StripOutDelimiters(fullPhone);
            // Take the part of the format mask that follows the area code, assuming
            // a valid North American format.
            string phoneWithFormatting = formatMask.Substring(formatMask.IndexOf("yyy"));
            // Local numbers may be entered as 7-digit numbers without an area code.
            if (7 == phoneNum.Length)
            {
                areaCode = "";
                phone = phoneWithFormatting.Replace("yyy", phoneNum.Substring(0, 3));
                phone = phone.Replace("zzzz", phoneNum.Substring(3));
            }
            else if (10 == phoneNum.Length)
            {
                // Example: "(604) 555-1234" strips to "6045551234", giving area code "604" and
                // phone "555-1234".
                areaCode = phoneNum.Substring(0, 3);
                phone = phoneWithFormatting.Replace("yyy", phoneNum.Substring(3, 3));
                phone = phone.Replace("zzzz", phoneNum.Substring(6));
            }
            else
            {
                // Leave it up to the caller.
                areaCode = "";
                phone = fullPhone;
            }
        }
  
        // checks that the desired format mask fits and holds each placeholder once
        static bool ValidFormatMask(string mask)
        {
            // Rejects masks over 15 characters and any placeholder run one character too long,
            // such as "xxxx".
            bool valid = true;
            // 3 chars for X's, 3 for Y's, 4 for Z's
            if (mask.Length > maxLength)
            {
                valid = false;
            }
            else if (!mask.Contains("xxx") || mask.Contains("xxxx"))
            {
                valid = false;
            }
            else if (!mask.Contains("yyy") || mask.Contains("yyyy"))
            {
                valid = false;
            }
            else if (!mask.Contains("zzzz") || mask.Contains("zzzzz"))
            {
                valid = false;
            }
            return valid;
        }

        // takes the area code and phone, returns a semi-normalized phone to not exceed 15 characters
        static string _BuildPhone(string areaCode, string phone, ref bool truncated)
        {
            // Trim removes the joining space again when either part is empty.
            string fPhone = areaCode + " " + phone;

            // 'Normalize' the returned phone number (not exceeding maxLength)
            fPhone = fPhone.Trim();
            if (fPhone.Length > maxLength)
            {
                // Set as soon as the joined text is too long, even if removing delimiters alone
                // makes it fit. Example: "604" and "555-1234 ext. 89" join to 20 characters;
                // stripped to "6045551234ext89" they are exactly 15 and kept.
                truncated = true; // One way or another, we'll be truncating this phone number

                // Strip out the additional formatting in case we can store the phone number as is
                fPhone = StripOutDelimiters(fPhone);
                if (fPhone.Length > maxLength)
                {
                    // All the delimiters were stripped out, and if our phone number still
                    // exceeds 15 characters, strip out any non-digits, such as escape characters
                    // or other symbols. If it still does not fit the storage constraints of
                    // the database table, the phone number is dropped.
                    fPhone = StripOutNonDigits(fPhone);
                    if (fPhone.Length > maxLength)
                    {
                        // Still over 15 digits: an empty string is returned rather than a cut
                        // number.
                        fPhone = "";
                    }
                }
            }
            return fPhone;
        }

        // strips out anything from the phone number that's not a digit
        static string StripOutNonDigits(string phone)
        {
            string retVal = "";
            string source = phone;
            for (int i = 0; i < source.Length; i++)
            {
                char ch = source[i];
                if (Char.IsDigit(ch))
                    retVal += ch.ToString();
            }
            return retVal;
        }

        // removes non-essential formatting from the phone number. Preferred way to get it down
        // to a presentable size
        static string StripOutDelimiters(string phone)
        {
            string retVal = "";
            string source = phone;
            for (int i = 0; i < source.Length; i++)
            {
                char c = source[i];
                bool discard = false;

                string s = delimiters;
                for (int j = 0; j < s.Length; j++)
                {
                    char d = s[j];
					
					if(c == d)
					{
						discard = true;
						break;
					}
                }
                if (false == discard) retVal += c.ToString();
            }
            return retVal;
        }

    }

    /// <summary>
    /// Parameters that the CrudFunctions layer can use to modify the transaction behavior of objects.
    /// </summary>
    public class CrudParameters
    {
        private string _foreignId;
        private string _primaryPersonId;

        public string ForeignId 
        {
            get { return _foreignId; }
            set { _foreignId = value; }
        }
        public string PrimaryPersonId 
        {
            get { return _primaryPersonId; }
            set { _primaryPersonId = value; }
        }

        /// <summary>
        /// Empty strings here; the two-argument constructor stores its arguments as given, null
        /// included.
        /// </summary>
        public CrudParameters()
        {
            _foreignId = string.Empty;
            _primaryPersonId = string.Empty;
        }

        public CrudParameters(string foreignId, string primaryPersonId)
        {
            _foreignId = foreignId;
            _primaryPersonId = primaryPersonId;
        }
    }
}
