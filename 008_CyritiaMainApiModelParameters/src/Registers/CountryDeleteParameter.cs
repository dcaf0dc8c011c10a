/*
 * Holds OFF_Id and COU_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountryDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
    }
}
