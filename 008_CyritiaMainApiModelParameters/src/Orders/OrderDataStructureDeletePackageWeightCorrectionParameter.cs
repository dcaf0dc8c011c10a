/*
 * Holds an OFF_Id and PWC_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeletePackageWeightCorrectionParameter
{
    public int OFF_Id { get; set; }
    public int PWC_Id { get; set; }
}
