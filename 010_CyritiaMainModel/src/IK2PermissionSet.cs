/*
 * Requires implementers to expose three settable integer identifier properties.
 */
namespace Cyritia.Main.Model
{
    public interface IK2PermissionSet
    {
        int OFF_Id { get; set; }
        int ACL_Id { get; set; }
        int AOB_Id { get; set; }
    }
}
