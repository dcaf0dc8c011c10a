/*
 * Holds OFF_Id, CUS_Id and a CUS_CustomerNumber string; the string is null unless it is set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerCheckCustomerNumberParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public string CUS_CustomerNumber { get; set; }
    }
}
