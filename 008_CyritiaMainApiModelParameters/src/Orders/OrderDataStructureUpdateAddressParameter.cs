/*
 * Carries OFF_Id and ADR_Id followed by four ADR_ fields to update.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateAddressParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int ADR_Id { get; set; }

    // obj structure
    public string ADR_Info { get; set; }
    /// <summary>
    /// Nullable decimals keep null apart from 0, while ADR_ManualEdit is a plain bool that starts
    /// false.
    /// </summary>
    public decimal? ADR_SharingFactor { get; set; }
    public decimal? ADR_ManualResourcePrice { get; set; }
    public bool ADR_ManualEdit { get; set; }
}
