/*
 * Holds OFF_Id, RPA_Id and the Up flag; unset integers read 0 and Up reads false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ResourcePriceAccessChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int RPA_Id { get; set; }
        public bool Up { get; set; }
    }
}
