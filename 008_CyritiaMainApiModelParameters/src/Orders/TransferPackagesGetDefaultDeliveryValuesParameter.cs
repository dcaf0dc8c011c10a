/*
 * Holds only OFF_Id, an int left at 0 when the caller omits it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TransferPackagesGetDefaultDeliveryValuesParameter
{
	public int OFF_Id { get; set; }
}
