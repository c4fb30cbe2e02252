using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RemotePrintCommonInterface
{
    /// <summary>
    /// A parameter of a report design, as the remote print service hands it to its callers and takes it back.
    /// </summary>
    [DataContract]
    public class ReportParameterDTO
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Prompt { get; set; }

        [DataMember]
        public bool Hidden { get; set; }

        /// <summary>
        /// discrete, range or AskName.
        /// </summary>
        [DataMember]
        public string ParameterType { get; set; }

        /// <summary>
        /// string, boolean, currency, date, datetime, number or time.
        /// </summary>
        [DataMember]
        public string ValueType { get; set; }

        [DataMember]
        public bool Required { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string RangeStartValue { get; set; }

        [DataMember]
        public string RangeEndValue { get; set; }

        /// <summary>
        /// The values to choose from, if any.
        /// </summary>
        [DataMember]
        public List<string> List { get; set; }
    }
}
