/*
 * Groups one user history action with lists of user field, permission and group membership
 * changes; the lists start null.
 */
namespace Cyritia.Main.Model.Settings.AccessManager
{
    public class UserChanges
    {
        public UserHistoryAction Action { get; set; }
        public List<ModelDataChange> User { get; set; }
        public List<PermissionChange> Permissions { get; set; }
        public List<GroupMembershipChange> Groups { get; set; }
    }
}
