/*
 * Pairs OFF_Id with the string CUS_CustomerCode; an unset code stays null, not empty.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetAddressParameter
    {
        public int OFF_Id { get; set; }
        public string CUS_CustomerCode { get; set; }
    }
}
