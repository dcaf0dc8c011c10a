/*
 * Carries OFF_Id, DEL_Id and USR_Id, plus DEL_MissedFactor, a decimal? that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TrashMissDeliveryParameter
{
	public int OFF_Id { get; set; }
	public int DEL_Id { get; set; }
	public int USR_Id { get; set; }
	public decimal? DEL_MissedFactor { get; set; }
}
