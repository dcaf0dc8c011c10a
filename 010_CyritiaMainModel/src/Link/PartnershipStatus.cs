namespace Cyritia.Main.Model.Link;

/// <summary>
/// Numeric values are stored; add new states with fresh numbers only.
/// </summary>
public enum PartnershipStatus
{
    Inactive       = 0,   // Deactivated by admin
    PendingSetup   = 1,   // Invitation sent, recipient hasn't cloned yet
    Complete       = 2,   // Both sides configured, ready to use
    Revoked        = 3    // Sender revoked the partnership
}
