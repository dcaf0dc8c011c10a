/*
 * Request shapes for zone-to-zone product price rows scoped by PCC_Id. They cover listing
 * products, zones and rows, a quick save and its commit, deleting a row by PZR_Id, and a check on
 * the price collection. There is no logic: ints default to 0, bools to false and the price to
 * null.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class ZonePriceGetOneWayPricesParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }

    public class ZoneProductPriceCheckIfPriceCollectionIsUnconnectedParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }

    /// <summary>
    /// Carries only OFF_Id, so nothing in this shape names which earlier quick saves it covers.
    /// </summary>
    public class ZoneProductPriceCommitQuickSaveParameter
    {
        public int OFF_Id { get; set; }
    }

    /// <summary>
    /// Describes one row from PZO_Id_From to PZO_Id_To for PRO_Id at PZR_Quantity. PZR_Price is
    /// nullable, so a row can be sent with no price, which is a different state from a price of 0.
    /// </summary>
    public class ZoneProductPriceSaveQuickParameter
    {
        public int OFF_Id { get; set; }
        public int PZR_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PRO_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public int PZO_Id_To { get; set; }
        public int PZR_Quantity { get; set; }
        public bool PZR_Scale { get; set; }
        public Nullable<decimal> PZR_Price { get; set; }
    }

    public class ZoneProductPriceGetAllProductsParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }

    public class ZoneProductPriceGetAllPriceZonesParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }

    /// <summary>
    /// Filters by origin zone only; unlike the save shape, it has no PZO_Id_To.
    /// </summary>
    public class ZoneProductPriceGetAllPriceRowsParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PRO_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public bool PZR_Scale { get; set; }
    }

    public class ZoneProductPriceDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PZR_Id { get; set; }
    }
}
