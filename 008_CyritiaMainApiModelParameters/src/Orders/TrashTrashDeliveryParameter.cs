/*
 * Holds the OFF_Id, DEL_Id, DEL_DEL_Id_Combination, USR_Id and EDT_Id ints, plus an ApplyFee flag
 * defaulting to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TrashTrashDeliveryParameter
{
	public int OFF_Id { get; set; }
	public int DEL_Id { get; set; }
	public int DEL_DEL_Id_Combination { get; set; }
	public int USR_Id { get; set; }
	public int EDT_Id { get; set; }
	public bool ApplyFee { get; set; }
}
