/*
 * Reports whether a checked item exists, with a message to go with the answer.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class CheckCategoryOutputDTO
    {
        public bool Exist { get; set; }
        public String Message { get; set; }
    }
}
