/*
 * Holds an OFF_Id and an activeOnly flag; unset, they are 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountrySearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
