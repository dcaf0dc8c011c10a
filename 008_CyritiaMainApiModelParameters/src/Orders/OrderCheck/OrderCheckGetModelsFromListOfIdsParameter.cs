/*
 * Request that pairs OFF_Id and OCS_Id with an orderMode value and ids, a list of OfficeIdAndId
 * items that is null when unset.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;


namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckGetModelsFromListOfIdsParameter
{
	public int OFF_Id { get; set; }
	public List<OfficeIdAndId> ids { get; set; }
	public OCY_OrderCheckType orderMode { get; set; }
	public int OCS_Id { get; set; }
}
