/*
 * Holds OFF_Id and TST_Id with the TST_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TripStatusSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TST_Id { get; set; }
        public bool TST_Active { get; set; }
    }
}
