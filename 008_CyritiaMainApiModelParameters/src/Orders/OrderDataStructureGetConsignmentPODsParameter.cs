/*
 * Holds three integer ids, OFF_Id, DEL_Id and CNT_Id, and each is 0 unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetConsignmentPODsParameter
    {
        public int OFF_Id { get; set; }

        public int DEL_Id { get; set; }

        public int CNT_Id { get; set; }
    }
}
