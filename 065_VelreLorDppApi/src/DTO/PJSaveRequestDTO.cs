/*
 * Abstract base for field report line save requests, where IsNewObservation decides the rules. A
 * new line must give FieldReportIndex and leave Index at 0, while an edit must give Index.
 */
using VelreLor.DppApi.DTO.MetaData;
using VelreLor.DppApi.DTO.Validators;
using System;


namespace VelreLor.DppApi.DTO
{
    public abstract class PJSaveRequestDTO
    {
        [ValueRequiredIfNot("IsNewObservation")]
        [ValueNotAllowedIf("IsNewObservation")]
        public abstract long Index { get; set; }

        [ValueRequired]
        public DateTime FieldReportDateTimeStamp { get; set; }

        [ValueRequiredIf("IsNewObservation")]
        [PervasiveName("Field_Report_Index")]
        public long FieldReportIndex { get; set; }
        public bool IsNewObservation { get; set; }


    }
}
