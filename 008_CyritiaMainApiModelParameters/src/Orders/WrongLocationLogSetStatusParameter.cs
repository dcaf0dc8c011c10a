/*
 * Carries OFF_Id, WLL_Id and WLL_Active, a bool that is false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class WrongLocationLogSetStatusParameter
{
	public int OFF_Id { get; set; }
	public int WLL_Id { get; set; }
	public bool WLL_Active { get; set; }

}
