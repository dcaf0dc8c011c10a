/*
 * Holds OFF_Id and a list of UpdateShipmentEmissionEstimateParameters entries, which is null
 * unless the caller assigns a list.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdateShipmentEmissionsParameter
    {
        public int OFF_Id { get; set; }
        public List<UpdateShipmentEmissionEstimateParameters> parameters { get; set; }
    }
}
