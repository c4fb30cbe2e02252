/*
 * Declares a conversion of a short value into a string.
 */
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMAccumulateAsHelper
    {
        string Convert(short accumulateAs);
    }
}
