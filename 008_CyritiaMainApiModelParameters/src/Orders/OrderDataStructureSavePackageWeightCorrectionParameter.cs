/*
 * Pairs OFF_Id with one PackageWeightCorrection object held in mod.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSavePackageWeightCorrectionParameter
    {
        public int OFF_Id { get; set; }
        public PackageWeightCorrection mod { get; set; }
    }
}
