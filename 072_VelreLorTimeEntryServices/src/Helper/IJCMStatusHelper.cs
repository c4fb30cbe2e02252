/*
 * Declares a conversion from a short status value to a string.
 */
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMStatusHelper
    {
        string Convert(short status);
    }
}
