/*
 * Holds only OFF_Id, a settable integer that reads 0 if never assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class SystemSettingsGetSingleParameter
    {
        public int OFF_Id { get; set; }
    }
}
