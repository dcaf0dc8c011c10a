/*
 * Holds an OFF_Id and a customerCode string, which stays null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetSingleForImportUpdateParameter
    {
        public int OFF_Id { get; set; }
        public string customerCode { get; set; }
    }
}
