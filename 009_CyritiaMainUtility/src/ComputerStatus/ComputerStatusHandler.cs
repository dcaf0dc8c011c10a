/*
 * Reports the machine name, platform and operating system version to the update server.
 * CheckFrameworkAndReportStatusToUpdateServer gets a Client from the injected factory and reads
 * the version through the native RtlGetVersion call into OSVERSIONINFOEX. When that call returns a
 * nonzero status, it uses Environment.OSVersion instead. It then sends the status, and any
 * exception along the way is logged, not thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using Cyritia.Main.Utility.RestClient;

namespace Cyritia.Main.Utility.ComputerStatus
{
    public class ComputerStatusHandler
    {
        protected readonly IClientFactory _computerStatusClientFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        public ComputerStatusHandler(IClientFactory computerStatusClientFactory, ICyritiaLogger cyritiaLogger)
        {
            _computerStatusClientFactory = computerStatusClientFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Sequential layout with Unicode characters has the marshaller pass the fields in declared
        /// order, with CSDVersion as a 128-character inline buffer, matching the structure the
        /// native call fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct OSVERSIONINFOEX
        {
            // The OSVersionInfoSize field must be set to Marshal.SizeOf(this)
            internal int OSVersionInfoSize;
            internal int MajorVersion;
            internal int MinorVersion;
            internal int BuildNumber;
            internal int PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            internal string CSDVersion;
            internal ushort ServicePackMajor;
            internal ushort ServicePackMinor;
            internal short SuiteMask;
            internal byte ProductType;
            internal byte Reserved;
        }

        [DllImport("ntdll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        [SecurityCritical]
        internal static extern int RtlGetVersion(ref OSVERSIONINFOEX versionInfo);

        public void CheckFrameworkAndReportStatusToUpdateServer(string SYS_guid, string caller)
        {
            try
            {
                Client client = _computerStatusClientFactory.Create(SYS_guid);
                OperatingSystem osInfo = Environment.OSVersion;
                string platform = osInfo.Platform.ToString();
                string version = string.Empty;

                OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX()
                {
                    OSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX)),
                };

                // Status 0 means success. Any other status falls back to the managed version
                // string. On success, a major of 10, minor of 0 and build of 19045 give
                // "10.0.19045".
                if (RtlGetVersion(ref osVersionInfo) != 0)
                {
                    version = osInfo.Version.ToString();
                }
                else
                {
                    version = $"{osVersionInfo.MajorVersion}.{osVersionInfo.MinorVersion}.{osVersionInfo.BuildNumber}";
                }

                var computerName = Environment.MachineName;
                // The framework version is sent as an empty string.
                var result = client.SendComputerStatus(caller, computerName, string.Empty, platform, version);
            }
            catch (Exception e)
            {
                // Failures from the factory, the native call or the request are logged with an
                // empty message and not rethrown, so this method never throws.
                _cyritiaLogger.LogError(e, "");
            }
        }
    }
}
