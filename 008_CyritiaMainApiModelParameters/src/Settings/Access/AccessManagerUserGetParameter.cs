/*
 * Declares two separate classes with identical members, OFF_Id and USR_Id, and neither derives
 * from the other.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings.Access
{
    public class UserGetAvailableGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }

    public class UserGetMemberGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
