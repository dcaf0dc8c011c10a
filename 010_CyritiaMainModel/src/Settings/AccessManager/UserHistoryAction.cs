/*
 * Actions recorded in user history. The values are explicit and start at 1, so 0 matches no
 * member.
 */
namespace Cyritia.Main.Model.Settings.AccessManager;

public enum UserHistoryAction
{
    Create = 1,
    Update = 2,
    Delete = 3,
    ChangePassword = 4,
    SetBarred = 5,
    SetUnbarred = 6,
    SetActive = 7,
    SetInactive = 8,
    CheckDelete = 9
}
