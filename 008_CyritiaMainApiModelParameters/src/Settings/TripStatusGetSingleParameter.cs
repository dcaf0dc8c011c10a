/*
 * Holds OFF_Id and TST_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TripStatusGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int TST_Id { get; set; }
    }
}
