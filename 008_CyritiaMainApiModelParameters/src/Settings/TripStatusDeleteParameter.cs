/*
 * Holds OFF_Id and TST_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TripStatusDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TST_Id { get; set; }
    }
}
