/*
 * Carries OFF_Id alone, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TransferPackagesGetHubsParameter
{
	public int OFF_Id { get; set; }
}
