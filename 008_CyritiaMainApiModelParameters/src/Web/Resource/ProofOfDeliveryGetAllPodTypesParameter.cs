namespace Cyritia.Main.Api.Model.Parameters.Web.Resource;

/// <summary>
/// Provides parameter for getting all Pod type.
/// </summary>
public class ProofOfDeliveryGetAllPodTypesParameter
{
  /// <summary>
  /// Lists all POD types for the office.
  /// </summary>
  public int OFF_Id { get; set; }
}
