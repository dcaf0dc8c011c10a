/*
 * Holds two integers, OFF_Id and RTI_Id, each reading 0 until a caller sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class RefreshTokenIntegrationDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int RTI_Id {  get; set; }
    }
}
