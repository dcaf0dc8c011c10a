namespace Cyritia.Main.Api.Model.Parameters.Web.Resource;

/// <summary>
/// Provides parameter for getting packages for Proof of Delivery.
/// </summary>
public class ProofOfDeliveryGetPackagesParameter
{
  public int OFF_Id { get; set; }
  /// <summary>
  /// Packages are fetched for one shipment by SHI_Id.
  /// </summary>
  public int SHI_Id { get; set; }
}
