namespace Cyritia.Main.Api.Model.Parameters.Web.New;

/// <summary>
/// Parameter for transport planing search.
/// </summary>
public class TTSearchParameter
{
  /// <summary>
  /// The class name differs from the file name; searches by keyword within one office.
  /// </summary>
  public int OFF_Id { get; set; }
  public string keyWord { get; set; }
}
