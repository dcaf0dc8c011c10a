/*
 * Bundles two integer keys, OFF_Id and CUS_Id, in one settable object; unset keys read as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetAddressByIdParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
