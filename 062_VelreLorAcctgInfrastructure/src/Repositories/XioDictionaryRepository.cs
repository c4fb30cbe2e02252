/*
 * Lists the alternate keys that a data file defines for one record type, each with its description
 * and the names of its fields. The constructor stores the data folder and file number.
 * FetchAlternateKeys opens a XioDictionary over them, walks every alternate key, keeps those whose
 * record number matches, and resolves each key's field slots to names through
 * GetFieldNumFromKeyDef.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Class XioDictionaryRepository.
    /// </summary>
    public class XioDictionaryRepository
    {
        /// <summary>
        /// The _data folder
        /// </summary>
        protected DataFolder _dataFolder;
        /// <summary>
        /// The _file number
        /// </summary>
        protected int _fileNum;
        /// <summary>
        /// Initializes a new instance of the <see cref="XioDictionaryRepository"/> class.
        /// </summary>
        /// <param name="dataFolder">The data folder.</param>
        /// <param name="fileNum">The file number.</param>
        public XioDictionaryRepository(string dataFolder, int fileNum)
        {
            // The folder is opened with a forward-only cursor mode, and each FetchAlternateKeys
            // call builds its own XioDictionary over it.
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly, string.Empty, string.Empty);
            _fileNum = fileNum;
        }
        /// <summary>
        /// Fetches the alternate keys.
        /// </summary>
        /// <param name="recordNum">The record number.</param>
        /// <returns>Dictionary&lt;System.Int32, Tuple&lt;System.String, List&lt;System.String&gt;&gt;&gt;.</returns>
        public Dictionary<int, Tuple<string, List<string>>> FetchAlternateKeys(int recordNum)
        {
            // Keyed by the 1-based alternate key index; each value pairs the key description with
            // its field names in key order. The result is empty when no key matches.
            var dictionary = new Dictionary<int, Tuple<string, List<string>>>();
            var dict = new XioDictionary(_dataFolder, _fileNum);
            var numbrOfAltKeys = dict.GetFileDef().NumAltKeys;
            // Keys are numbered from 1 through NumAltKeys, so a file with zero alternate keys
            // skips the loop.
            for (int i = 1; i <= numbrOfAltKeys; i++)
            {
                KeyDef keyDef = dict.GetKeyDef(i);
                // Only keys for the requested record number are kept, and they keep their original
                // index. For example, keys 1 to 3 with record numbers 1, 2, 2 and recordNum 2 give
                // entries 2 and 3.
                if (keyDef.RecordNum == recordNum)
                {
                    var fieldNames = new List<string>();
                    for (int j = 1; j <= keyDef.NumFields; j++)
                    {
                        // j is the 1-based position within the key, so fieldNames follows the
                        // key's field order.
                        var fieldName = dict.GetFieldName(GetFieldNumFromKeyDef(keyDef, j));
                        fieldNames.Add(fieldName);
                    }
                    dictionary.Add(i, new Tuple<string, List<string>>(keyDef.KeyDescription, fieldNames));
                }
            }
            return dictionary;
        }
        /// <summary>
        /// Gets the field number from key definition.
        /// </summary>
        /// <param name="kd">The kd.</param>
        /// <param name="fieldNum">The field number.</param>
        /// <returns>System.Int32.</returns>
        private int GetFieldNumFromKeyDef(KeyDef kd, int fieldNum)
        {
            // Maps a 1-based position to one of the fifteen FieldNum properties; any other
            // position returns -1.
            switch (fieldNum)
            {
                case 1:
                    return (kd.FieldNum1);
                case 2:
                    return (kd.FieldNum2);
                case 3:
                    return (kd.FieldNum3);
                case 4:
                    return (kd.FieldNum4);
                case 5:
                    return (kd.FieldNum5);
                case 6:
                    return (kd.FieldNum6);
                case 7:
                    return (kd.FieldNum7);
                case 8:
                    return (kd.FieldNum8);
                case 9:
                    return (kd.FieldNum9);
                case 10:
                    return (kd.FieldNum10);
                case 11:
                    return (kd.FieldNum11);
                case 12:
                    return (kd.FieldNum12);
                case 13:
                    return (kd.FieldNum13);
                case 14:
                    return (kd.FieldNum14);
                case 15:
                    return (kd.FieldNum15);
                default:
                    return (-1);
            }
        }
    }
}
