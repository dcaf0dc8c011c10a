/*
 * Has the same two members as the search-delete parameter, OFF_Id and OSS_Id, and nothing else.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckSettingSearchesGetSearchParameter
{
	public int OFF_Id { get; set; }
	public int OSS_Id { get; set; }
}
