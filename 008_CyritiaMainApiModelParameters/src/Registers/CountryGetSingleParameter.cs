/*
 * Holds the OFF_Id and COU_Id pair, each defaulting to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountryGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int COU_Id { get; set; }
    }
}
