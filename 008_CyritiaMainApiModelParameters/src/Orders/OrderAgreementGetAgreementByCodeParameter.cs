/*
 * Pairs OFF_Id with the string OAG_Code, null when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetAgreementByCodeParameter
    {
        public int OFF_Id { get; set; }
        public string OAG_Code { get; set; }
    }
}
