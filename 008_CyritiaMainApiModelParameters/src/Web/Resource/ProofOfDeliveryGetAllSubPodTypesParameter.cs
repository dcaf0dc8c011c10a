namespace Cyritia.Main.Api.Model.Parameters.Web.Resource;

/// <summary>
/// Provides parameter for getting all sub Pod types.
/// </summary>
public class ProofOfDeliveryGetAllSubPodTypesParameter
{
  public int OFF_Id { get; set; }
  /// <summary>
  /// Sub types are listed under the POD type given by POT_Id.
  /// </summary>
  public int POT_Id { get; set; }
}
