namespace Cyritia.Main.Api.Model.Parameters.Web.Resource;

/// <summary>
/// Provides parameter for getting next free customer number.
/// </summary>
public class CustomerGetNextFreeCustomerNumberParameter
{
  /// <summary>
  /// Only the office is needed to get the next free customer number.
  /// </summary>
  public int OFF_Id { get; set; }
}
