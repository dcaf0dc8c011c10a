/*
 * Holds an OFF_Id and a COU_Name string, which is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetCountryByNameParameter
    {
        public int OFF_Id { get; set; }
        public string COU_Name { get; set; }
    }
}
