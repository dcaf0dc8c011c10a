/*
 * Adds three strings and USD_Object to the OFF_Id/USR_Id pair; USD_Object is typed object, so it
 * accepts any value, including null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class SettingsSaveDockSettingsParameter
{
    public int OFF_Id { get; set; }
    public int USR_Id { get; set; }
    public string USD_Setting { get; set; }
    public object USD_Object { get; set; }
    public string USD_AvalonDock { get; set; }
    public string USD_TelerikDock { get; set; }
}
