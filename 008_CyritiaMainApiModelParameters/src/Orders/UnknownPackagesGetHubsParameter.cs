/*
 * Carries just OFF_Id, which is 0 by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class UnknownPackagesGetHubsParameter
{
	public int OFF_Id { get; set; }
}
