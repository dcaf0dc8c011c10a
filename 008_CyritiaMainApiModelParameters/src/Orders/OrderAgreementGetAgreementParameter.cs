/*
 * Pairs the integer keys OFF_Id and OAG_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetAgreementParameter
    {
        public int OFF_Id { get; set; }
        public int OAG_Id { get; set; }
    }
}
