/*
 * Four payroll tax enums, each numbered from one, whose members carry a DescriptionAttribute with
 * the text to show; that text must be read by reflection, since ToString returns the member name.
 */
using System;
using System.ComponentModel;

namespace VelreLor.AccountingCore.Entities
{
    // DataFile-PRX-MasterPR-TaxLevel-EnumSchema-PRXTax_Level
    public enum PRXTax_Level
    {
        [Description("Federal")] Federal = 1,
        [Description("State")] State,
        [Description("Local")] Local
    }

    // DataFile-PRX-MasterPR-TaxTableType-EnumSchema-PRXTax_TableType
    public enum PRXTax_TableType
    {
        /// <summary>
        /// None is 1, so a default zero value is not None.
        /// </summary>
        [Description("No table")] None = 1,
        [Description("Tax table")] Tax,
        [Description("Workers' comp table")] WorkersComp
    }

    // DataFile-PRX-MasterPR-TaxType-EnumSchema-PRXTax_Type
    public enum PRXTax_Type
    {
        [Description("Withholding")] Withholding = 1,
        /// <summary>
        /// The display text is "FICA / SDI", while ToString gives FICA_SDI.
        /// </summary>
        [Description("FICA / SDI")] FICA_SDI,
        [Description("Unemployment")] Unemployment
    }

    // DataFile-PRX-MasterPR-TaxTypeLocal-EnumSchema-PRXTax_TypeLocal
    public enum PRXTax_TypeLocal
    {
        [Description("Workplace")] Workplace = 1,
        [Description("Resident")] Resident,
        [Description("Non-resident")] NonResident,
        [Description("Comparison")] Comparison
    }
}
