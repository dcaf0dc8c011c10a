/*
 * Mutable holder for a client id and client secret; both are nullable and unset by default.
 */
namespace Cyritia.Main.Utility;

public class StsCredentials
{
    public string? ClientId { get; set; }
    public string? ClientSecret { get; set; }
}
