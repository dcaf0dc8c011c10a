/*
 * Holds the OFF_Id and COU_Id pair; both are 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountryCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
    }
}
