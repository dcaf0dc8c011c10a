/*
 * Has the same two integers, OFF_Id and USR_Id, as AccessManagerCheckDeleteUserParameter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings.Access
{
    public class AccessManagerDeleteUserParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
