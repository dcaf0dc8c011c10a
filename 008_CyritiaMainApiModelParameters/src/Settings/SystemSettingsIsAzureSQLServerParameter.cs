/*
 * Declares no members at all, so every instance carries no data.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class SystemSettingsIsAzureSQLServerParameter
    {

    }
}
