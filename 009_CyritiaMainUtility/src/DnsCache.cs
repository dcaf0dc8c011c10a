using System;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Cyritia.Main.Utility;

/// <summary>
/// Helpers for clearing the operating system's local DNS resolver cache.
/// </summary>
public static class DnsCache
{
    /// <summary>
    /// Returns <c>true</c> when an exception (or its inner surfaces) indicates the host name
    /// could not be resolved. Covers the variations .NET raises for HTTP, socket and SSL clients.
    /// </summary>
    public static bool IsNameResolutionFailure(Exception ex)
    {
        // Walks the InnerException chain, so a wrapped resolution failure at any depth still
        // counts.
        return ex switch
        {
            HttpRequestException { HttpRequestError: HttpRequestError.NameResolutionError } => true,
            SocketException { SocketErrorCode: SocketError.HostNotFound
                or SocketError.TryAgain or SocketError.NoData } => true,
            _ => ex.InnerException is not null && IsNameResolutionFailure(ex.InnerException),
        };
    }

    /// <summary>
    /// Flush the OS DNS cache so a previously cached failure/entry doesn't poison subsequent lookups.
    /// Best-effort: does nothing on platforms it can't reach or when the call fails.
    /// </summary>
    public static void Flush()
    {
        // The native call exists only on Windows; other platforms return without doing anything.
        if (!OperatingSystem.IsWindows()) return;
        // The returned status is ignored, so a failed flush cannot be told apart from a successful
        // one.
        try { NativeMethods.DnsFlushResolverCache(); }
        catch { /* best-effort: never let a cache flush take down the caller */ }
    }

    private static class NativeMethods
    {
        /*
         * DnsFlushResolverCache takes no parameters and returns a status code.
         * Restrict the loader to system32 so the call resolves the genuine OS dnsapi.dll and
         * dynamic-link-library search-order hijacking cannot load a substituted one.
         */
        [DllImport("dnsapi.dll", EntryPoint = "DnsFlushResolverCache")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        [System.Runtime.Versioning.SupportedOSPlatform("windows")]
        public static extern uint DnsFlushResolverCache();
    }
}
