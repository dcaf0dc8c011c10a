using System;

namespace Cyritia.Main.Model.Authentication;

/// <summary>
/// Bitset of supported authentication providers for an email address.
/// Flags can be combined to represent multiple simultaneously available providers.
///
///   None      = no known accounts → show error
///   Cyritia     = local password provider only
///   Microsoft = Azure/Entra provider only
///   Microsoft | Cyritia = both providers available → show both options
///
/// Example usage:
///   if ((result &amp; AuthenticationProvider.Cyritia) != 0) → show Cyritia login section
///   if ((result &amp; AuthenticationProvider.Microsoft) != 0) → show Microsoft login section
/// </summary>
[Flags]
public enum AuthenticationProvider
{
    /// <summary>
    /// None is zero, so testing a flag against None with the mask pattern is always false; compare
    /// for equality instead.
    /// </summary>
    None = 0,
    Cyritia = 1 << 0,
    /// <summary>
    /// Each provider takes its own bit, so a new provider must use the next free bit, here 1
    /// &lt;&lt; 2.
    /// </summary>
    Microsoft = 1 << 1
}
