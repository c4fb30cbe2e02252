/*
 * Holds a list of code phrases, which the constructor starts as an empty list rather than null.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class CustomLabelsDTO
    {
        public CustomLabelsDTO()
        {
            CodePhrases = new List<string>();
        }
        public List<string> CodePhrases { get; set; }
    }
}
