/*
 * Same two ids as SettingsDeleteDockSettingsParameter: OFF_Id and USR_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class SettingsGetDockSettingsParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
}
