/*
 * Pairs OFF_Id and DEL_Id with the DEL_ExtraText string, null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateInternalExtraMessageParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int DEL_Id { get; set; }
    public string DEL_ExtraText { get; set; }
}
