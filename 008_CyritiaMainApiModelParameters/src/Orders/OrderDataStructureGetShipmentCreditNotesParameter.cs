/*
 * Pairs OFF_Id with SHI_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetShipmentCreditNotesParameter
    {
        public int OFF_Id { get; set; }
        public int SHI_Id { get; set; }
    }
}
