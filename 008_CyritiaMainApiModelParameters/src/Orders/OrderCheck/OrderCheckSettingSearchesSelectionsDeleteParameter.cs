/*
 * Carries OFF_Id and OST_Id, both ints left at 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckSettingSearchesSelectionsDeleteParameter
{
	public int OFF_Id { get; set; }
	public int OST_Id { get; set; }
}
