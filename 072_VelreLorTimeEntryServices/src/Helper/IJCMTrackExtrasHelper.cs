/*
 * Declares a conversion from a short index to a string.
 */
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMTrackExtrasHelper
    {
        string Convert(short index);
    }
}
