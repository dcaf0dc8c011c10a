/*
 * Holds one office's resource pricing settings: reference ids, a fee factor, optional minimum and
 * maximum prices, VAT flags and a list of service-type factors. The constructor sets starting
 * values, and Load then overwrites every scalar field from one DataRow. Load leaves the factor
 * list as the constructor left it. OFF_Id and ORP_OFF_Id are filled from two separate columns, so
 * they can differ if the row's values differ.
 */
using Cyritia.Main.Utility;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model;


public class OfficeResourcePricing : ModelBase
{
    public int ORP_Id { get; set; }
    public int ORP_RPS_Id { get; set; }
    public int ORP_OFF_Id { get; set; }
    public int ORP_PLI_Id { get; set; }
    public int ORP_TAX_Id { get; set; }
    public int ORP_ACC_Id { get; set; }

    /// <summary>
    /// With JsonIgnoreCondition.Never, System.Text.Json always serializes and deserializes this
    /// property, even when the options ignore default values, so a factor of 0 is still written.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal ORP_FeeFactor { get; set; }
    public decimal? ORP_MinimumPrice { get; set; }
    public decimal? ORP_MaximumPrice { get; set; }

    /// <summary>
    /// Same rule as the fee factor: a false value is still serialized.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public bool ORP_CopyCustomerPriceIfNoPrice { get; set; }
    public bool ORP_AlwaysUseCustomerVAT { get; set; }
    public bool ORP_ConsiderCountryAndTerminalVAT { get; set; }
    public List<ResourcePriceServiceTypeFactor> ResourcePriceServiceTypeFactors { get; set; }

    // CONSTRUCTOR
    public OfficeResourcePricing()
    {
        // Starts empty, and Load does not touch it.
        ResourcePriceServiceTypeFactors = [];

        this.ORP_CopyCustomerPriceIfNoPrice = true;
        this.ORP_AlwaysUseCustomerVAT = false;
        this.ORP_ConsiderCountryAndTerminalVAT = false;

        // The 0.5 factor and the copy-customer-price default of true only apply to instances never
        // passed to Load, which replaces them with the row's values.
        ORP_FeeFactor = 0.5m;
        ORP_PLI_Id = 0;
        ORP_RPS_Id = 0;
        ORP_ACC_Id = 0;
    }

    // METHODS
    public void Load(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.ORP_Id = dr["ORP_Id"].CheckForNullInteger();
        // ORP_RPS_Id and ORP_OFF_Id are cast directly, so a DBNull in either column throws
        // InvalidCastException, while the other ids use the null-checking helper.
        this.ORP_RPS_Id = (int)dr["ORP_RPS_Id"];
        this.ORP_OFF_Id = (int)dr["ORP_OFF_Id"];
        this.ORP_PLI_Id = dr["ORP_PLI_Id"].CheckForNullInteger();
        this.ORP_TAX_Id = dr["ORP_TAX_Id"].CheckForNullInteger();
        this.ORP_ACC_Id = dr["ORP_ACC_Id"].CheckForNullInteger();
        this.ORP_FeeFactor = dr["ORP_FeeFactor"].CheckForNullDecimal();
        this.ORP_MinimumPrice = dr["ORP_MinimumPrice"].CheckForNullableDecimal();
        this.ORP_MaximumPrice = dr["ORP_MaximumPrice"].CheckForNullableDecimal();
        this.ORP_CopyCustomerPriceIfNoPrice = dr["ORP_CopyCustomerPriceIfNoPrice"].CheckForNullBool();
        this.ORP_AlwaysUseCustomerVAT = dr["ORP_AlwaysUseCustomerVAT"].CheckForNullBool();
        this.ORP_ConsiderCountryAndTerminalVAT = dr["ORP_ConsiderCountryAndTerminalVAT"].CheckForNullBool();
    }
}
