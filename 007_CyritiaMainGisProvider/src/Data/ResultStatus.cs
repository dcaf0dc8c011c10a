/*
 * Result outcome codes start at 1, so the default value zero names no member.
 */
using System;

namespace Cyritia.Main.GisProvider.Data
{
    public enum ResultStatus
    {
        Success = 1,
        Exception = 2,
        Timeout = 3,
        Violation = 4
    }
}
