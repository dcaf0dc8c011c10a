/*
 * Holds an OFF_Id and a COU_Code string, which is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetCountryByCodeParameter
    {
        public int OFF_Id { get; set; }
        public string COU_Code { get; set; }
    }
}
