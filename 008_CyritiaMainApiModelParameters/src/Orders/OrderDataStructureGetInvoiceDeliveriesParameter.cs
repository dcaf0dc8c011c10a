/*
 * Carries OFF_Id and INH_Id as plain integers that start at 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetInvoiceDeliveriesParameter
    {
        public int OFF_Id { get; set; }

        public int INH_Id { get; set; }
    }
}
