/*
 * Holds one SCA_ record with no logic: many int ids, two bools, an optional quantity and a
 * description string.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class ShipmentChangeSaveParameter
{
    public int OFF_Id { get; set; }
    public int SCA_Id { get; set; }
    public int SCA_SHI_Id { get; set; }
    public int SCA_PAT_Id { get; set; }
    public int SCA_PIT_Id { get; set; }
    public int SCA_PAC_Id { get; set; }
    public int SCA_DAM_Id { get; set; }
    public int SCA_DEA_Id { get; set; }
    public int SCA_DLB_Id { get; set; }
    public int SCA_EMP_OFF_Id { get; set; }
    public int SCA_EMP_Id { get; set; }
    public int SCA_VHC_OFF_Id { get; set; }
    public int SCA_VHC_Id { get; set; }
    public int SCA_USR_Id { get; set; }
    /// <summary>
    /// Both bools default to false, so leaving them unset is the same as sending false.
    /// </summary>
    public bool SCA_CustomerAgrees { get; set; }
    /// <summary>
    /// Nullable decimal, so no quantity (null) stays distinct from a quantity of 0.
    /// </summary>
    public decimal? SCA_AddServiceQuantity { get; set; }
    public string SCA_Descr { get; set; }
    public bool SCA_Handled { get; set; }
}
