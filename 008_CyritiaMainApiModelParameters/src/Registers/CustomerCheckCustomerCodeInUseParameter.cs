/*
 * Holds OFF_Id, CUS_Id and a CUS_CustomerCode string; the string is null unless it is set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerCheckCustomerCodeInUseParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public string CUS_CustomerCode { get; set; }
    }
}
