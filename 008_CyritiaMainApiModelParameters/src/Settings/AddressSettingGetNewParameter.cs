/*
 * Holds only an OFF_Id, which is 0 when the caller leaves it unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class AddressSettingGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
