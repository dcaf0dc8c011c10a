/*
 * Weight-based counterpart of the product price shapes, scoped by PCC_Id. It uses PVT_Id in place
 * of PRO_Id, PZW_Id for rows and a decimal weight in place of an int quantity.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class ZoneWeightPriceCheckIfPriceCollectionIsUnconnectedParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }

    public class ZoneWeightPriceCommitQuickSaveParameter
    {
        public int OFF_Id { get; set; }
    }

    /// <summary>
    /// PZW_Weight is a non-nullable decimal that defaults to 0, while PZW_Price is nullable. A row
    /// sent with weight 0 and no price therefore keeps those two states apart, with the price null
    /// rather than 0.
    /// </summary>
    public class ZoneWeightPriceSaveQuickParameter
    {
        public int OFF_Id { get; set; }
        public int PZW_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PVT_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public int PZO_Id_To { get; set; }
        public decimal PZW_Weight { get; set; }
        public bool PZW_Scale { get; set; }
        public Nullable<decimal> PZW_Price { get; set; }
    }

    public class ZoneWeightPriceGetAllPriceVehicleTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }

    public class ZoneWeightPriceGetAllPriceZonesParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }

    /// <summary>
    /// Like the product rows listing, it filters by PZO_Id_From and the scale flag, with no
    /// destination zone.
    /// </summary>
    public class ZoneWeightPriceGetAllPriceRowsParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PVT_Id { get; set; }
        public int PZO_Id_From { get; set; }
        public bool PZW_Scale { get; set; }
    }

    /// <summary>
    /// Deleting needs only OFF_Id and the row's PZW_Id; no PCC_Id is carried.
    /// </summary>
    public class ZoneWeightPriceDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PZW_Id { get; set; }
    }
}
