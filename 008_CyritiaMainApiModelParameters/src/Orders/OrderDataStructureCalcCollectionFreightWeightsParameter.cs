/*
 * Holds OFF_Id, DEL_Id and ExcludeDEL_Id as separate integers, and each defaults to 0 when unset.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCalcCollectionFreightWeightsParameter
    {
        public int OFF_Id { get; set; }

        public int DEL_Id { get; set; }

        public int ExcludeDEL_Id { get; set; }
    }
}
