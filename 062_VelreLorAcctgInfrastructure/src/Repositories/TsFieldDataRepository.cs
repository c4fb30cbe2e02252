/*
 * Loads field definitions from the fixed-width text file ts.fld in the accounting
 * MiscellaneousFolder and keeps them keyed by field code. The file is read on the first call to
 * GetDictionary or GetFieldData. After that the filled dictionary is served from memory for the
 * life of the instance. Each line is cut into columns at fixed offsets and mapped to a TsField,
 * with an optional comma-separated custom list at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class TsFieldDataRepository : ITsFieldDataRepository
    {
        //ts.fld file constants
        const int FLD_CODE = 0;
        /// <summary>
        /// These are the start columns of each field in a ts.fld line, and MapFromLine gives the
        /// width cut from each.
        /// </summary>
        const int FLD_ABBR = 4;
        const int FLD_DESC = 7;
        const int FLD_TYPE = 23;
        const int FLD_SECTION = 25;
        const int FLD_MAX_LEN = 27;
        const int FLD_DEF_LEN = 30;
        const int FLD_R_JUST = 33;
        const int FLD_CAPITALS = 35;
        const int FLD_CHG_DESC = 37;
        const int FLD_CHG_LEN = 39;
        const int FLD_CHG_JUST = 41;
        const int FLD_CHG_CAPS = 43;
        const int FLD_CUSTOM_LIST = 45;

        private IDictionary<int, TsField> _tsFieldDictionary;

        public TsFieldDataRepository()
        {
            _tsFieldDictionary = new Dictionary<int, TsField>();
        }

        public IDictionary<int, TsField> GetDictionary()
        {
            // An empty dictionary means not yet loaded, so a ts.fld with no lines is read again on
            // every call.
            if (_tsFieldDictionary.Any())
            {
                return _tsFieldDictionary;
            }

            UpdateDictionary();

            return _tsFieldDictionary;            
        }

        public TsField GetFieldData(int fieldCode)
        {
            // Same load-on-empty rule as GetDictionary. An unknown code then yields null rather
            // than an exception.
            if (!_tsFieldDictionary.Any())
            {
                UpdateDictionary();
            }

            if (_tsFieldDictionary.TryGetValue(fieldCode, out TsField tsField))
            {
                return tsField;
            }

            return null;
        }

        private void UpdateDictionary()
        {
            var lines = File.ReadLines(Path.Combine(Sage.Configuration.Paths.AccountingPaths.MiscellaneousFolder, "ts.fld"));
            foreach (var tsFieldLine in lines)
            {
                var newTsField = MapFromLine(tsFieldLine);
                // Dictionary.Add throws ArgumentException if two lines carry the same field code.
                _tsFieldDictionary.Add(newTsField.FieldCode, newTsField);
            }
        }

        private TsField MapFromLine(string line)
        {
            // For example, columns 0-2 "012" give FieldCode 12, and columns 33-34 "R " give
            // RightJustify true. A line shorter than 44 characters makes Substring throw, and a
            // non-numeric code, maximum or default length makes int.Parse throw.
            var newTsField = new TsField
            {
                FieldCode = int.Parse(line.Substring(FLD_CODE, 3).Trim(), NumberFormatInfo.InvariantInfo),
                FileAbbreviation = line.Substring(FLD_ABBR, 3).Trim(),
                FieldDescription = line.Substring(FLD_DESC, 16).Trim(),
                FieldType = line.Substring(FLD_TYPE, 2).Trim(),
                FieldSection = line.Substring(FLD_SECTION, 2).Trim(),
                MaxLength = int.Parse(line.Substring(FLD_MAX_LEN, 3).Trim(), NumberFormatInfo.InvariantInfo),
                DefaultLength = int.Parse(line.Substring(FLD_DEF_LEN, 3).Trim(), NumberFormatInfo.InvariantInfo),
                RightJustify = line.Substring(FLD_R_JUST, 2).Trim() == "R",
                AllCapitals = line.Substring(FLD_CAPITALS, 2).Trim() == "U",
                ChangeDescription = line.Substring(FLD_CHG_DESC, 2).Trim() == "Y",
                ChangeLength = line.Substring(FLD_CHG_LEN, 2).Trim() == "Y",
                ChangeJustify = line.Substring(FLD_CHG_JUST, 2).Trim() == "Y",
                ChangeCaps = line.Substring(FLD_CHG_CAPS, 1).Trim() == "Y"
            };

            //Files may or may not have a custom list
            if (line.Length > FLD_CUSTOM_LIST)
            {
                // The text from column 45 onward is split on commas, so "Yes,No, Maybe" gives
                // Default "Yes" and List "No", "Maybe". The first entry becomes the default
                // untrimmed, and the rest are trimmed lazily through Select and Skip.
                var customList = line.Substring(FLD_CUSTOM_LIST).Split(',');
                if (customList.Any())
                {
                    newTsField.CustomList = new TSCustomList
                    {
                        Default = customList.First(),
                        List = customList.Select(item => item.Trim()).Skip(1)
                    };
                }
            }

            return newTsField;
        }
    }
}
