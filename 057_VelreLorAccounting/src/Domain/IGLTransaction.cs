/*
 * Declares a transaction's account and accounting date, its position given by a byte Journal, a
 * uint RunNumber and a uint SequenceNumber, plus untyped Links.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface IGLTransaction
    {
        string Account { get; set; }
        DateTime AccountingDate { get; set; }
        byte Journal { get; set; }
        uint RunNumber { get; set; }
        uint SequenceNumber { get; set; }
        ArrayList Links { get; set; }
    }
}
