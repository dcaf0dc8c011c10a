/*
 * Flat data holder for one PDI record: nineteen int identifiers, optional weight and distance
 * bounds, a name, and nullable factor, fixed and adjust amounts. The class has no logic, so it
 * neither validates ranges nor decides which amount group applies; callers and consumers give the
 * values their meaning.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
public class PriceDiscountForCustomerSaveParameter
{
    public int OFF_Id { get; set; }
    public int PDI_Id { get; set; }
    public int PLI_Id { get; set; }
    public int PPT_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CUC_Id { get; set; }
    public int DCT_Id { get; set; }
    public int PST_Id { get; set; }
    public int PVT_Id { get; set; }
    public int PAT_Id { get; set; }
    public int PET_Id { get; set; }
    /// <summary>
    /// From and To bounds are separate ints, and this class does not enforce their order.
    /// </summary>
    public int PZO_Id_From { get; set; }
    public int PZO_Id_To { get; set; }
    public int CUS_Id_From { get; set; }
    public int CUS_Id_To { get; set; }
    public int PCO_Id { get; set; }
    public int PCC_Id { get; set; }
    public int STY_Id { get; set; }
    public int TAR_Id { get; set; }

    /// <summary>
    /// Nullable bounds, so an absent limit is null rather than zero.
    /// </summary>
    public decimal? PDI_MinimumWeight { get; set; }
    public decimal? PDI_MaximumWeight { get; set; }
    public decimal? PDI_MinimumDistance { get; set; }
    public decimal? PDI_MaximumDistance { get; set; }

    /// <summary>
    /// Null until assigned.
    /// </summary>
    public string PDI_Name { get; set; }

    /// <summary>
    /// The factor amounts here and the fixed amounts below are independent nullable fields, and
    /// this class does not choose between them.
    /// </summary>
    public decimal? PDI_PFactorPrice { get; set; }
    public decimal? PDI_PFactorKickBack { get; set; }
    public decimal? PDI_PFactorDriverExtra { get; set; }

    public decimal? PDI_FixedPrice { get; set; }
    public decimal? PDI_FixedKickBack { get; set; }
    public decimal? PDI_FixedDriverExtra { get; set; }

    /// <summary>
    /// Nullable adjustment amount, so null and zero stay distinguishable.
    /// </summary>
    public decimal? PDI_AdjustPrice { get; set; }
}
