/*
 * Holds OFF_Id and three string identifiers, each null when unset; CUS_Guid is a string, not
 * System.Guid.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetCustomerParameter
    {
        public int OFF_Id { get; set; }
        public string CUS_Guid { get; set; }
        public string CUS_CustomerCode { get; set; }
        public string CUS_CustomerNumber { get; set; }
    }
}
