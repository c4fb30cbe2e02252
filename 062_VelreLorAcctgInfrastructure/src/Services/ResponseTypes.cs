/*
 * Declares two internal enums; ResponseBool is a three-state flag whose default, 0, is Unknown.
 */
using System;

namespace VelreLor.AcctgInfrastructure.Services
{
    enum ResponseBool
    {
        Unknown = 0,
        True,
        False
    }

    enum ResponseType
    {
        AccountQuery = 0,
        Payment,
        Void,
        Settlement
    }
}
