/*
 * Loads a cached price collection from a DataRow: a parent id, from and to PZO ids, a trash price
 * and optional weight and distance bounds, plus name, order and active flag; Load and the DataRow
 * constructor both use LoadAsSearchResult.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PriceCollection : CacheItemModelBase

    {
        public int PCO_PZO_Id_From { get; set; }
        public int PCO_PZO_Id_To { get; set; }
        public decimal PCO_TrashPrice { get; set; }
        public decimal? PCO_MinimumWeight { get; set; }
        public decimal? PCO_MaximumWeight { get; set; }
        public decimal? PCO_MinimumDistance { get; set; }
        public decimal? PCO_MaximumDistance { get; set; }

        public PriceCollection() { }

        public PriceCollection(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PCO_Id"];
            // The parent and PZO ids use the non-nullable integer helper, while the four bounds
            // use the nullable decimal helper and keep decimal? so that their type can hold null.
            ParentId = Util.CheckForNullInteger(dr["PCO_PLT_Id"]);
            PCO_PZO_Id_From = Util.CheckForNullInteger(dr["PCO_PZO_Id_From"]);
            PCO_PZO_Id_To = Util.CheckForNullInteger(dr["PCO_PZO_Id_To"]);
            Name = (string)dr["PCO_Name"];
            // PCO_TrashPrice is unboxed directly to decimal, so the column must hold a non-null
            // decimal; a value of any other numeric type also fails the unboxing cast.
            PCO_TrashPrice = (decimal)dr["PCO_TrashPrice"];
            PCO_MinimumWeight = Util.CheckForNullableDecimal(dr["PCO_MinimumWeight"]);
            PCO_MaximumWeight = Util.CheckForNullableDecimal(dr["PCO_MaximumWeight"]);
            PCO_MinimumDistance = Util.CheckForNullableDecimal(dr["PCO_MinimumDistance"]);
            PCO_MaximumDistance = Util.CheckForNullableDecimal(dr["PCO_MaximumDistance"]);
            IsActive = (bool)dr["PCO_Active"];
            Order = (int)dr["PCO_Order"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
