namespace Cyritia.Main.Api.Model.Parameters;

using Cyritia.Main.Model.Tables;

/// <summary>
/// Fetches the form controls for a specific form and office.
/// </summary>
public class FormFlowGetFormsControlsParameter
{
  /// <summary>
  /// FOR_Id is a form enum, while the other request uses an int FOS_Id.
  /// </summary>
  public int OFF_Id { get; set; }
  public FOR_Form FOR_Id { get; set; }
}
