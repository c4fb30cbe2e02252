/*
 * Writes licensing values into ".scr" screen files so that each licensed module is marked active
 * or inactive, and checks whether the TD screen file is currently valid. UpdateScreenFiles first
 * deactivates every ".scr" in the folder (unless in support-tools mode), then rewrites one file
 * per license, then writes the common files implied by which license IDs are present. Every write
 * goes through _UpdateScreenFile, which loads or creates a header, sets name, abbreviation, user
 * count and date, then computes the activation and check codes or zeroes them. When no folder is
 * given, it is read from the local-machine registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using PelraRo.Licensing.Interfaces;

namespace VelreLor.LicenseAdmin.Core.Utilities
{
    /// <summary>
    /// This class can detemine which of the LicenseAdmin.rsx "screen" files
    /// are "active" for (i.e. opening) the STB CRE product.
    /// It can also compute and write licensing values to the screen file
    /// to make a particular screen file active (or inactive) in STB.
    /// </summary>
    internal static class ScreenFileUtility
    {
        /// <summary>
        /// Upper bound for registration names; UpdateScreenFiles truncates longer names before any
        /// file is written, so a 35-character name keeps only its first 30.
        /// </summary>
        public const int X_REGISTRATION_NAME_SIZE = 30;

        /// <summary>
        /// Returns false if any per-license write reports failure or if anything in the try block
        /// throws; results of the common-file writes are not counted.
        /// </summary>
        public static bool UpdateScreenFiles(string registrationName,
                IEnumerable<License> in_licenses, DateTime lastUpdate,
                string in_screenFilePath = "", bool isSupportTools = false)
        {
            bool bSuccess = true;

            // Restrict the registration name to 30 characters. If the customer puts a longer name
            // into the registration field, it would throw an exception and prevent the 
            // UpdateScreenFiles logic from checking for ALL of the licenses.  
            if (registrationName.Length > X_REGISTRATION_NAME_SIZE)
            {
                registrationName = registrationName.Substring(0, X_REGISTRATION_NAME_SIZE);
            }

            try
            {
                bool isSubcribed = false;
                DateTime subscriptionExpire = System.DateTime.MinValue;

                // if no path [the normal use case] use "The Registry"
                if (in_screenFilePath.Length == 0)
                {
                    in_screenFilePath = GetScreenFilePathFromRegistry();
                }

                // Deactivating first means that modules with no license in the list end up with
                // zeroed codes; support-tools mode skips this and leaves other files as they were.
                if (!isSupportTools)
                {
                    DeactivateAllScreenFiles(in_screenFilePath);
                }

                // Materialized once because the list is scanned repeatedly by the Any checks
                // below.
                IList<License> licenses = in_licenses as IList<License> ?? in_licenses.ToList();
                foreach (License license in licenses)
                {
                    string appAbbreviation = license.LicenseId;
                    // Only the first two characters go into the header, e.g. "GLX" gives "GL",
                    // while the file name still uses the full LicenseId.
                    if (appAbbreviation.Length > 2)
                    {
                        appAbbreviation = appAbbreviation.Substring(0, 2);
                    }

                    // UseCount 0 becomes -1, which makes _UpdateScreenFile zero the codes
                    // (inactive); a nonzero count on an uncounted license becomes 0; a counted
                    // license keeps its count, cast to short.
                    short userCount = (short)license.UseCount;
                    if (userCount == 0)
                    {
                        userCount = -1;
                    }
                    else if (!license.IsUseCountedLicense)
                    {
                        // Don't increment the count when it's not truly counted (i.e. an 'Unlimited Use' license)
                        userCount = 0;
                    }

                    // set the expire date to the LicenseExpiration if the License expires
                    // otherwise just set the expire date to a year from now.
                    DateTime expirationDate = (license.IsExpiringLicense) ? license.ExpirationDate : lastUpdate.AddYears(1);

                    bool thisScreenSucceeded = _UpdateScreenFile(Path.Combine(in_screenFilePath, license.LicenseId + ".scr"),
                        registrationName, appAbbreviation, userCount, expirationDate);
                    // The write has already happened, so a failure here only changes the result
                    // and does not stop later licenses from being written.
                    bSuccess = thisScreenSucceeded && bSuccess;

                    // find the latest time to use for the common screen files
                    if(expirationDate > subscriptionExpire)
                    {
                        // The latest expiration over all licenses is the date given to the OD
                        // common file.
                        subscriptionExpire = expirationDate;
                    }

                    // If any of the licenses are valid end-user licenses, we need to
                    // set the flag to update the common screen files.
                    if (isSubcribed == false &&
                        license.UseCount >= 0)
                    {
                        // UseCount of zero also sets this flag, even though that license's own
                        // file was written as inactive above.
                        isSubcribed = true;
                    }
                }

                // Update common files after individual app screens because if we abort before that, the app won't open anyway
                // and it's better to have something we didn't need RW to than something we need RO to and reached the risk window.
                if (isSubcribed && !String.IsNullOrEmpty(registrationName))
                {
                    // An empty registration name skips the shared common files, even when a
                    // subscribed license exists.
                    UpdateCommonScreenFiles(registrationName, in_screenFilePath, subscriptionExpire);
                }

                // These checks compare the full LicenseId exactly, so "APX" does not trigger
                // APCOMMON even though its abbreviation is "AP"; common files get 0 users, an
                // empty name and the maximum date.
                if (licenses.Any(li => li.LicenseId.Equals("AP")))
                {
                    _UpdateCommonScreenFile("APCOMMON", in_screenFilePath);
                }

                if (licenses.Any(li => li.LicenseId.Equals("AR")))
                {
                    _UpdateCommonScreenFile("ARCOMMON", in_screenFilePath);
                }


                if (licenses.Any(li => li.LicenseId.Equals("EQ")))
                {
                    _UpdateCommonScreenFile("EQCOMMON", in_screenFilePath);
                }

                /* GL license also requires FS license */
                if (licenses.Any(li => li.LicenseId.Equals("GL")))
                {
                    _UpdateCommonScreenFile("GLCOMMON", in_screenFilePath);
                    _UpdateCommonScreenFile("FS", in_screenFilePath);
                }

                if (licenses.Any(li => li.LicenseId.Equals("JC")) ||
                    licenses.Any(li => li.LicenseId.Equals("PJ")))
                {
                    _UpdateCommonScreenFile("JCCOMMON", in_screenFilePath);
                }
                
                if (licenses.Any(li => li.LicenseId.Equals("PM")))
                {
                    _UpdateCommonScreenFile("PMREPORT", in_screenFilePath);
                }

                if (licenses.Any(li => li.LicenseId.Equals("TX")))
                {
                    _UpdateCommonScreenFile("TXCOMMON", in_screenFilePath);
                }

                if (licenses.Any(li => li.LicenseId.Equals("AP")) ||
                    licenses.Any(li => li.LicenseId.Equals("AR")) ||
                    licenses.Any(li => li.LicenseId.Equals("GL")) ||
                    licenses.Any(li => li.LicenseId.Equals("JC")) ||
                    licenses.Any(li => li.LicenseId.Equals("PM")) ||
                    licenses.Any(li => li.LicenseId.Equals("PR"))) //PR
                {
                    // TXCOMMON may already have been written above for a TX license; writing it
                    // again with the same inputs gives the same codes.
                    _UpdateCommonScreenFile("CM", in_screenFilePath);

                    /* GL, JC, PM, CM, AR, AP modules require TXCOMMON */
                    _UpdateCommonScreenFile("TXCOMMON", in_screenFilePath);
                }

                if (licenses.Any(li => li.LicenseId.Equals("SM")))
                {
                    _UpdateCommonScreenFile("SC", in_screenFilePath);
                }

                // CN is written only when both AR and JC licenses are present.
                if (licenses.Any(li => li.LicenseId.Equals("AR")))
                {
                    if (licenses.Any(li => li.LicenseId.Equals("JC")))
                    {
                        _UpdateCommonScreenFile("CN", in_screenFilePath);
                    }
                }

                if (licenses.Any(li => li.LicenseId.Equals("IA")))
                {
                    _UpdateCommonScreenFile("SI", in_screenFilePath);
                }
            }
            catch
            {
                // Any exception ends processing with false; files written before the exception
                // keep their new contents.
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Reads TD.scr, recomputes the activation code using "TD" as the abbreviation together
        /// with the stored name, user count, application code and date, and requires both a match
        /// and an unexpired date. The parsed date is midnight at the start of that day, so on the
        /// expiration day itself any time after midnight returns false. Any read or parse exception
        /// returns false.
        /// </summary>
        public static bool IsTDEnabled(string filePath = "")
        {
            // If no path (the normal use case), use "The Registry"
            if (String.IsNullOrEmpty(filePath))
            {
                filePath = GetScreenFilePathFromRegistry();
            }

            try
            {
                c32x_head_def head = new c32x_head_def(Path.Combine(filePath, "TD.scr"));
                uint activationCode = compute_c3_activation("TD", head.registration_name, head.num_users,
                    head.appl_code, head.expiration_date);

                if (head.activation_code == activationCode)
                {
                    string dateString = head.expiration_date;
                    System.DateTime expirationDate = DateTime.ParseExact(dateString, "MM/dd/yyyy", CultureInfo.InvariantCulture);
                    if (System.DateTime.Now <= expirationDate)
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Each ".scr" file name without its extension is treated as an application id and
        /// rewritten with user count -1, so its codes are zeroed. The common files are then
        /// rewritten under the name "unregistered" with counts of 0 or 1, which gives them computed
        /// codes rather than zeroed ones.
        /// </summary>
        public static void DeactivateAllScreenFiles(string screenFilePath = "")
        {
            // If no path [the normal use case] use "The Registry"
            if (String.IsNullOrEmpty(screenFilePath))
            {
                screenFilePath = GetScreenFilePathFromRegistry();
            }

            var files = Directory.EnumerateFiles(screenFilePath, "*.scr").Select(Path.GetFileNameWithoutExtension);
            foreach (string appId in files)
            {
                // With a count of -1, _UpdateScreenFile never stores the expiration date, so
                // license.ExpirationDate does not affect the file contents.
                License license = new License(new Product("STO", new Version(1, 0)), appId, -1);
                string appAbbr = license.LicenseId;
                _UpdateScreenFile(Path.Combine(screenFilePath, appAbbr + ".scr"), "unregistered",
                    appAbbr.Substring(0, 2), -1, license.ExpirationDate);
            }

            UpdateCommonScreenFiles("unregistered", screenFilePath, DateTime.Now.AddYears(1));
        }
        
        /// <summary>
        /// Same per-file deactivation as DeactivateAllScreenFiles, but only for the given ids, and
        /// without enumerating the folder or touching the common files.
        /// </summary>
        public static void DeactivateSpecificScreenFiles(IEnumerable<string> appIds, string screenFilePath = "")
        {
            // If no path [the normal use case] use "The Registry"
            if (String.IsNullOrEmpty(screenFilePath))
            {
                screenFilePath = GetScreenFilePathFromRegistry();
            }

            foreach (string appId in appIds)
            {
                License license = new License(new Product("STO", new Version(1, 0)), appId, -1);
                string appAbbr = license.LicenseId;
                _UpdateScreenFile(Path.Combine(screenFilePath, appAbbr + ".scr"), "unregistered",
                    appAbbr.Substring(0, 2), -1, license.ExpirationDate);
            }
        }
        
        /// <summary>
        /// If the existing file cannot be read, a default header is used, so the file is created
        /// fresh. An empty abbreviation, as passed for common files, keeps the stored abbreviation,
        /// which then feeds both codes. For a non-negative count it stores the count and the
        /// "MM/dd/yyyy" date and recomputes the codes. For a negative count it stores 1 user and
        /// zeroes both codes, which always leads to a write.
        /// </summary>
        static bool _UpdateScreenFile(string screenFilePath, string registrationName, string appAbbreviation, short userCount, DateTime expirationDate)
        {
            c32x_head_def head;
            try
            {
                head = new c32x_head_def(screenFilePath);
            }
            catch
            {
                head = new c32x_head_def();
            }
            head.registration_name = registrationName;

            if (!String.IsNullOrEmpty(appAbbreviation))
            {
                head.appl_abbr = appAbbreviation;
            }

            if (userCount >= 0)
            {
                head.num_users = userCount;
                head.expiration_date = expirationDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                if (!modifyC32HeadDef(ref head))
                {
                    // Unchanged codes mean the header already holds these values, because name,
                    // count, abbreviation and date all feed the codes, so the write is skipped and
                    // counted as success.
                    return true;
                }
            }
            else
            {
                head.num_users = 1;
                head.activation_code = 0;
                head.check_code = 0;
            }

            return head.Write(screenFilePath, false);
        }

        private static string GetScreenFilePathFromRegistry()
        {
            var dataFilePath = (string) Registry.LocalMachine.OpenSubKey(@"Software\Solvinor\General").GetValue("Application Data Directory");
            // Appends the fixed "Accounting\Screen\" subfolder to the data directory read from the
            // registry.
            return Path.Combine(dataFilePath, @"Accounting\Screen\");
        }

        /// <summary>
        /// OD gets 1 user and the caller's expiration date, and TS gets 0 users with the
        /// registration name; the others get 0 users, an empty name and the maximum date.
        /// </summary>
        private static void UpdateCommonScreenFiles(string registrationName, string screenFilePath, DateTime expirationDate)
        {
            _UpdateCommonScreenFile("AB", screenFilePath);
            _UpdateCommonScreenFile("OD", screenFilePath, 1, registrationName, expirationDate);
            _UpdateCommonScreenFile("TM", screenFilePath);
            _UpdateCommonScreenFile("TS", screenFilePath, 0, registrationName);
            _UpdateCommonScreenFile("TSACTG", screenFilePath);
            _UpdateCommonScreenFile("TSOBJECT", screenFilePath);
        }

        /// <summary>
        /// A null expiration uses DateTime.MaxValue, which is stored as "12/31/9999".
        /// </summary>
        private static void _UpdateCommonScreenFile(string in_screenName, string in_screenFilePath, short num_users = 0, string registrationName = "", DateTime? expirationDate = null)
        {
            if (expirationDate == null)
            {
                _UpdateScreenFile(Path.Combine(in_screenFilePath, in_screenName + ".scr"), registrationName, "", num_users, DateTime.MaxValue);
            }
            else
            {
                _UpdateScreenFile(Path.Combine(in_screenFilePath, in_screenName + ".scr"), registrationName, "", num_users, expirationDate.Value);
            }

        }

        #region Code that was modified from STB calc.cpp file

        /// <summary>
        /// Overwrites both codes in the header and returns true when either one differs from the
        /// value it held before.
        /// </summary>
        private static bool modifyC32HeadDef(ref c32x_head_def head)
        {
            bool changed;

            // Compute activation code
            uint newCode = compute_c3_activation(head.appl_abbr, head.registration_name,
                                                 head.num_users, head.appl_code, head.expiration_date);
            changed = (newCode != head.activation_code);

            // The cast keeps the value, because the computed codes stay within 999999 when the
            // abbreviation is not empty.
            head.activation_code = (int)newCode;

            // Compute check sum
            newCode = compute_c3_check_sum(head.appl_code, head.demo_version, head.no_resale,
                                           head.protect_level, head.num_users, head.appl_abbr);
            changed = changed || (newCode != head.check_code);

            head.check_code = (int)newCode;

            return changed;
        }

        //*** Compute condensed activation code ***/

        private static uint compute_c3_activation(string appl_abbr, string registration_name,
                                                  short num_users, short appl_code, string expirationDate)
        {
            // Only the registration name is filtered to letters and digits; the abbreviation is
            // only cut at its first null and upper-cased.
            int pos;

            // Keep only upper-cased letters and digits
            // First, truncate the strings at the first null

            pos = appl_abbr.IndexOf('\0');
            if (pos >= 0)
            {
                appl_abbr = appl_abbr.Substring(0, pos);
            }
            appl_abbr = appl_abbr.ToUpper(CultureInfo.InvariantCulture);

            pos = registration_name.IndexOf('\0');
            if (pos >= 0)
            {
                registration_name = registration_name.Substring(0, pos);
            }
            registration_name = registration_name.ToUpper(CultureInfo.InvariantCulture);

            // Then remove anything but the allowable characters

            for (short i = 0; i < registration_name.Length; i++)
            {
                // Removing a character shifts the rest left, so i is stepped back to recheck the
                // same index; e.g. "Ab-c 1" becomes "ABC1".
                if (!char.IsLetterOrDigit(registration_name[i]))
                {
                    registration_name = registration_name.Remove(i, 1);
                    i--;
                }
            }

            // Initialize the accumulation variable.

            uint accum = (uint)(349817 + num_users * 10 + appl_code);

            // Now loop to accumulate factors

            short count = 0;
            short appl_abbr_pos = -1;
            short reg_name_pos = -1;

            // With an empty abbreviation, the name and the date have no effect on the result.
            if (appl_abbr.Length == 0)
            {
                return accum;
            }

            // The loop runs max(abbreviation length, name length) times, cycling the shorter
            // string; "GL" with "ABC1" runs 4 times, using abbreviation positions 0,1,0,1 and name
            // positions 0 to 3.
            do
            {
                if (++appl_abbr_pos == appl_abbr.Length)
                {
                    appl_abbr_pos = 0;
                }
                // Each character code is weighted by its position plus one. Example with 0 users
                // and application code 0: 349817 times 71 for 'G' gives 24837007, which is halved
                // five times to 776156.
                accum *= (uint)(appl_abbr[appl_abbr_pos] * (appl_abbr_pos + 1));
                while (accum > 999999U)
                {
                    accum /= 2;
                }

                if (registration_name.Length != 0)
                {
                    if (++reg_name_pos == registration_name.Length)
                    {
                        reg_name_pos = 0;
                    }
                    accum *= (uint)(registration_name[reg_name_pos] * (reg_name_pos + 1));
                    // Continuing the example: 776156 times 65 for 'A' gives 50450140; modulo
                    // 999999 gives 450190, and adding one gives 450191, so the value stays in
                    // 1..999999.
                    accum = (uint)((accum % 999999U) + 1U);
                }

                count++;
            }
            while (count < appl_abbr.Length || count < registration_name.Length);

            // Now accumulate factors for expiration date

            for (int i = 0; i < expirationDate.Length; i++)
            {
                // Each character of the date string, including the '/' separators, is folded in,
                // so the same day written in another format gives a different code.
                char next_char = expirationDate[i];
                if (next_char == '\0')
                {
                    break;
                }
                accum *= next_char;
                accum = (uint)((accum % 999999U) + 1U);
            }

            return accum;
        }

        //*** Compute condensed check sum code ***/

        private static uint compute_c3_check_sum(short appl_code, short demo_version,
                                                 short no_resale, short protect_level,
                                                 short num_users, string appl_abbr)
        {
            //  Truncate the application abbreviation at the first null

            int pos = appl_abbr.IndexOf('\0');
            // The flags are weighted 1, 2, 4, 8 and 16. A start value of 0 stays 0 whatever the
            // abbreviation is. With 1 user and "GL", 16 times 71 is 1136, and times 76 times 2
            // that gives 172672, so no halving is needed.
            if (pos >= 0)
            {
                appl_abbr = appl_abbr.Substring(0, pos);
            }

            //  Initialize the accumulation variable  with various flags

            uint accum = (uint)(appl_code + demo_version * 2 + no_resale * 4 + protect_level * 8 + num_users * 16);

            //  Now loop to accumulate factors

            for (short i = 0; i < appl_abbr.Length; i++)
            {
                accum *= (uint)(appl_abbr[i] * (i + 1));
                while (accum > 999999U)
                {
                    accum /= 2;
                }
            }
            return accum;
        }

        #endregion //Code that was modified from STB calc.cpp file
    }
}
