/*
 * Carries a single OFF_Id int, 0 when omitted.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class WrongLocationLogGetHubsParameter
{
	public int OFF_Id { get; set; }
}
