/*
 * Holds the OFF_Id and COU_Id pair, both 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountrySetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
    }
}
