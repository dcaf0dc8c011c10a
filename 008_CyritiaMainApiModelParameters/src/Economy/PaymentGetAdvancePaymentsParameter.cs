/*
 * Pairs OFF_Id with CUS_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetAdvancePaymentsParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
