/*
 * Holds an OFF_Id and a CUS_Guid kept as a string, null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LinkGetCustomerFromGuidParameter
    {
        public int OFF_Id { get; set; }

        public string CUS_Guid { get; set; }
    }
}
