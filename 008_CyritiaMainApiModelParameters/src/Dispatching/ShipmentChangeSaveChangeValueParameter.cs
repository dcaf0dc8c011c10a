/*
 * Holds one SCV_ record: int ids plus SCV_Value, typed object, so any boxed value or null fits.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentChangeSaveChangeValueParameter
{
    public int OFF_Id { get; set; }
    public int SCV_Id { get; set; }
    public int SCV_SCA_Id { get; set; }
    public int SCV_SCE_Id { get; set; }
    public int SCV_ADR_Id { get; set; }
    public int SCV_PIT_Id { get; set; }
    public int SCV_PAC_Id { get; set; }
    public int SCV_DAM_Id { get; set; }
    public int SCV_DLB_Id { get; set; }
    /// <summary>
    /// Readers must cast it or inspect its runtime type before use.
    /// </summary>
    public object SCV_Value { get; set; }
}
