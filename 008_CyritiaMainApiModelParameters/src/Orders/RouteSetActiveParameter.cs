/*
 * Carries OFF_Id, ROU_Id and ROU_Active, a bool that is false unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteSetActiveParameter
{
	public int OFF_Id { get; set; }
	public int ROU_Id { get; set; }
	public bool ROU_Active { get; set; }
}
