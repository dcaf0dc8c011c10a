/*
 * Describes one goods item of a delivery and package: commodity code, description, net and gross
 * weight, marking, amount, currency, country of origin and quantity, plus an optional Package
 * reference. New items start with empty strings and a quantity of 1. Load replaces every
 * column-backed property from a DataRow and records original values, but it leaves Package
 * untouched.
 */
namespace Cyritia.Main.Model.Order;

using System.Data;
using JetBrains.Annotations;
using System.Text.Json.Serialization;

public class GoodsItem : OrderModelBase
{
    public override int Id
    {
        get { return GOI_Id; }
        set { GOI_Id = value; }
    }

    public int GOI_Id { get; set; }
    public int GOI_DEL_Id { get; set; }
    public int GOI_PAC_Id { get; set; }
    /// <summary>
    /// The [CanBeNull] strings are still cast directly in Load, so a DBNull column throws instead
    /// of producing null.
    /// </summary>
    [CanBeNull] public string GOI_CommodityCode { get; set; }
    [CanBeNull] public string GOI_Description { get; set; }
    public decimal GOI_NetWeight { get; set; }
    public decimal GOI_GrossWeight { get; set; }
    [CanBeNull] public string GOI_Marking { get; set; }
    public decimal GOI_Amount { get; set; }
    [CanBeNull] public string GOI_Currency { get; set; }
    [CanBeNull] public string GOI_CountryOfOrigin { get; set; }

    /// <summary>
    /// JsonIgnoreCondition.Never makes System.Text.Json always write and read this property, even
    /// when the options ignore default values. For example, a quantity of 0 is still emitted.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int GOI_Quantity { get; set; }

    /// <summary>
    /// Load never sets this reference, so it stays null unless something else assigns it.
    /// </summary>
    public Package? Package { get; set; }

    public GoodsItem()
    {
        GOI_CommodityCode = "";
        GOI_Description = "";
        GOI_Marking = "";
        GOI_Currency = "";
        GOI_CountryOfOrigin = "";
        GOI_Quantity = 1;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        GOI_Id = (int)dr["GOI_Id"];
        GOI_DEL_Id = (int)dr["GOI_DEL_Id"];
        GOI_PAC_Id = (int)dr["GOI_PAC_Id"];
        GOI_CommodityCode = (string)dr["GOI_CommodityCode"];
        GOI_Description = (string)dr["GOI_Description"];
        GOI_NetWeight = (decimal)dr["GOI_NetWeight"];
        GOI_GrossWeight = (decimal)dr["GOI_GrossWeight"];
        GOI_Marking = (string)dr["GOI_Marking"];
        GOI_Amount = (decimal)dr["GOI_Amount"];
        GOI_Currency = (string)dr["GOI_Currency"];
        GOI_CountryOfOrigin = (string)dr["GOI_CountryOfOrigin"];
        GOI_Quantity = (int)dr["GOI_Quantity"];

        this.SetOriginalValues<GoodsItem>(null);
    }
}
