/*
 * Carries OFF_Id and OSS_Id, two ints that are 0 unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckSettingSearchesDeleteParameter
{
	public int OFF_Id { get; set; }
	public int OSS_Id { get; set; }
}
