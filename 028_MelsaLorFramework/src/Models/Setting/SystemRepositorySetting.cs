/*
 * Supplies the repository command timeout and batch insert size, either at defaults of 30 and 2000
 * or read from a SystemSetting list. Both constructors set the defaults first. The list
 * constructor passes each default to GetIntegerValue as the fallback. Values can't change after
 * construction.
 */
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Setting
{
    public class SystemRepositorySetting : SystemSettingListAdapter
    {
        private bool _useDefault;
        private readonly int _commandTimeout;
        private readonly int _batchInsertSize;



        public SystemRepositorySetting()
        {
            _useDefault = true;
            // TimeSpan.FromSeconds(30).TotalSeconds is 30.0, so the cast yields 30.
            _commandTimeout = (int)TimeSpan.FromSeconds(30).TotalSeconds;
            _batchInsertSize = 2000;

        }

        public SystemRepositorySetting(List<SystemSetting> settings)
        {
            _useDefault = true;
            _commandTimeout = (int)TimeSpan.FromSeconds(30).TotalSeconds;
            _batchInsertSize = 2000;

            // A missing or non-integer entry keeps the 30 passed in, while a stored "45" gives 45.
            _commandTimeout = GetIntegerValue(settings, Constant.CommandTimeout
                // If default setting was not exist in database.
                , _commandTimeout);

            _batchInsertSize = GetIntegerValue(settings, Constant.BatchInserterSize,
                _batchInsertSize);

            // This turns false whatever the lookups found, so UseDefault shows which constructor
            // ran rather than whether stored values were used.
            _useDefault = false;
        }

        public bool UseDefault
        {
            get { return _useDefault; }
            private set { _useDefault = value; }
        }
        public int CommandTimeout
        {
            get
            {
                return _commandTimeout;
            }
        }
        public int BatchInsertSize
        {
            get { return _batchInsertSize; }
        }
    }
}
