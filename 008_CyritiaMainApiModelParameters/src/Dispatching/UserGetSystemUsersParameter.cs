/*
 * Carries only OFF_Id, which reads 0 if a caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class UserGetSystemUsersParameter
{
    public int OFF_Id { get; set; }
}
