/*
 * Holds three integer ids (OFF_Id, DEL_Id and PIT_Id), and each is 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdateInvoiceValidityParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int PIT_Id { get; set; }
    }
}
