/*
 * Builds fiscal-quarter predicates. Each public method passes a fixed pair of offsets to
 * FiscalQuarterCommon, which gets the quarter periods for the fiscal-year setting and hands both
 * to QuarterCommon from the base class. For example, NextFiscalQuarter passes 1 and 1, and
 * CurrentAndNext3FiscalQuarter passes 0 and 3.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators.DateTimeGenerators;
using MelsaLor.Framework.Models.Common;
using DateTimeGeneratorUtil = MelsaLor.Framework.Utility.DateTimeGeneratorUtil;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class FiscalQuarter : QuarterBase
    {
        public Func<IDictionary<string, object>, bool> CurrentFiscalQuarter(string fieldName, string fiscalYear)
        {
            return FiscalQuarterCommon(0, 0, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> CurrentAndNextFiscalQuarter(string fieldName, string fiscalYear)
        {
            return FiscalQuarterCommon(0, 1, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> CurrentAndPreviousFiscalQuarter(string fieldName, string fiscalYear)
        {
            return FiscalQuarterCommon(-1, 0, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> NextFiscalQuarter(string fieldName, string fiscalYear)
        {

            return FiscalQuarterCommon(1, 1, fieldName, fiscalYear);
        }

        public Func<IDictionary<string, object>, bool> PreviousFiscalQuarter(string fieldName, string fiscalYear)
        {

            return FiscalQuarterCommon(-1, -1, fieldName, fiscalYear);
        }


        public Func<IDictionary<string, object>, bool> CurrentAndNext3FiscalQuarter(string fieldName, string fiscalYear)
        {
            return FiscalQuarterCommon(0, 3, fieldName, fiscalYear);
        }

        /// <summary>
        /// Despite their names, fromYear and toYear carry whatever offsets the public methods pass
        /// here, such as -1 and 0 for current and previous.
        /// </summary>
        private Func<IDictionary<string, object>, bool> FiscalQuarterCommon(int fromYear, int toYear,
                                                                                    string fieldName, string fiscalYear)
        {
            // The quarter list is rebuilt from fiscalYear on every call, so each filter reflects
            // the setting and the current date at the moment it is built.
            List<DateTimePeriod> quarters = DateTimeGeneratorUtil.GetFiscalQuarter(fiscalYear);
            return QuarterCommon(fromYear, toYear, fieldName, quarters);
        }
    }
}
