/*
 * Flag options; each named value is a separate single bit, so options combine with OR.
 */
using System;

namespace Cyritia.Main.Common.MessageBox
{
    [Flags]
    public enum MyMessageBoxOptions
    {
        None = 0,
        DefaultDesktopOnly = 131072,
        RightAlign = 524288,
        RtlReading = 1048576,
        ServiceNotification = 2097152
    }
}
