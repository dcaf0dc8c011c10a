/*
 * Holds OFF_Id and TST_Id as settable integers, each reading 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TripStatusSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int TST_Id { get; set; }
    }
}
