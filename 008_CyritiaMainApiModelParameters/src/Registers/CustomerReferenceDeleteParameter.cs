/*
 * Holds OFF_Id and CRE_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_Id { get; set; }
    }
}
