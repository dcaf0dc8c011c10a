/*
 * Carries two integer keys and a DEL_FreightBill string, all plain settable values with no checks.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetOrdersByFreightBillParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        public string DEL_FreightBill { get; set; }
    }
}
