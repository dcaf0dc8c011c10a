/*
 * Holds only OFF_Id and USR_Id, both 0 if unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class SettingsDeleteDockSettingsParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
}
