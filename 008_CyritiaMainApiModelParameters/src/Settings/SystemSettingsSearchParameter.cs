/*
 * Holds OFF_Id with an activeOnly flag; activeOnly reads false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class SystemSettingsSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
