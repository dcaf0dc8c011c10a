namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

/// <summary>
/// Parameter for searching customer.
/// </summary>
public class ShipmentSearchCustomerParameter
{
  /// <summary>
  /// Customers are searched by a free text keyword within one office.
  /// </summary>
  public int OFF_Id { get; set; }
  public string keyWord { get; set; }
}
