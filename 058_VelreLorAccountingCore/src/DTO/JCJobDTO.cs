namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// DTO for validating the job number in the JCJob service.
    /// </summary>
    public class JCJobDTO
    {
            /// <summary>
            /// Category value.
            /// </summary>
            public string Category { get; set; }
            
            /// <summary>
            /// Cost Code value.
            /// </summary>
            public string CostCode { get; set; }

            /// <summary>
            /// Extra value.
            /// </summary>
            public string Extra { get; set; }

            /// <summary>
            /// Job number value.
            /// </summary>
            public string Job { get; set; }
    }
}
