/*
 * Holds one price-list discount rule: a set of integer ids, optional weight and distance bounds,
 * three factor values, three fixed amounts and a price adjustment. The constructor gives new
 * instances defaults, and Load replaces every field from one DataRow, so those defaults last only
 * on instances that are never loaded. Columns read with a direct cast must be present and
 * non-null, while the others go through the Util helpers. OFF_Id comes from ModelBase.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class PriceDiscount : ModelBase
    {
        public int PDI_Id { get; set; }

        public int PDI_PLI_Id { get; set; }

        public int PDI_PPT_Id { get; set; }

        public int PDI_PCO_Id { get; set; }

        public int PDI_PCC_Id { get; set; }

        public int PDI_CUS_Id { get; set; }

        public int PDI_CUC_Id { get; set; }
        public int PDI_DCT_Id { get; set; }
        public int PDI_PST_Id { get; set; }

        public int PDI_PVT_Id { get; set; }

        public int PDI_STY_Id { get; set; }

        public int PDI_PAT_Id { get; set; }

        public int PDI_PET_Id { get; set; }

        public int PDI_PZO_Id_From { get; set; }

        public int PDI_PZO_Id_To { get; set; }

        public int PDI_CUS_Id_From { get; set; }

        public int PDI_CUS_Id_To { get; set; }

        public int PDI_TAR_Id { get; set; }

        public int PDI_Order { get; set; }
        public string PDI_Name { get; set; }

        public decimal? PDI_MinimumWeight { get; set; }

        public decimal? PDI_MaximumWeight { get; set; }

        public decimal? PDI_MinimumDistance { get; set; }

        public decimal? PDI_MaximumDistance { get; set; }

        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json always write this property, even when
        /// the serializer options skip null or default values, so a null factor still appears in
        /// the JSON.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal? PDI_PFactorPrice { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal? PDI_PFactorKickBack { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal? PDI_PFactorDriverExtra { get; set; }

        public decimal? PDI_FixedPrice { get; set; }

        public decimal? PDI_FixedKickBack { get; set; }

        public decimal? PDI_FixedDriverExtra { get; set; }

        public decimal? PDI_AdjustPrice { get; set; }
        public int PDI_PLI_Id_Child { get; set; }
        /// <summary>
        /// Sets the factor price to 1 and the other two factors to 0, and sets the name to an empty
        /// string rather than null.
        /// </summary>
        public PriceDiscount()
        {
            this.PDI_PFactorPrice = 1;
            this.PDI_PFactorKickBack = 0;
            this.PDI_PFactorDriverExtra = 0;
            this.PDI_Name = string.Empty;
        }

        /// <summary>
        /// Fills the object from a DataRow. Each column must exist, or the indexer throws, and each
        /// value cast directly with (int) or (string) must hold that type, since a DBNull value
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PDI_Id = (int)dr["PDI_Id"];
            PDI_Name = (string)dr["PDI_Name"];
            PDI_PLI_Id = (int)dr["PDI_PLI_Id"];
            // The customer-related ids and most other ids go through Util.CheckForNullInteger. The
            // row is read from the PDI_Id, PDI_Name, PDI_PLI_Id, PDI_PPT_Id and PDI_Order columns
            // by direct cast only.
            PDI_CUS_Id = Util.CheckForNullInteger(dr["PDI_CUS_Id"]);
            PDI_CUC_Id = Util.CheckForNullInteger(dr["PDI_CUC_Id"]);
            PDI_PPT_Id = (int)dr["PDI_PPT_Id"];
            PDI_PCO_Id = Util.CheckForNullInteger(dr["PDI_PCO_Id"]);
            PDI_PCC_Id = Util.CheckForNullInteger(dr["PDI_PCC_Id"]);
            PDI_DCT_Id = Util.CheckForNullInteger(dr["PDI_DCT_Id"]);
            PDI_PST_Id = Util.CheckForNullInteger(dr["PDI_PST_Id"]);
            PDI_PVT_Id = Util.CheckForNullInteger(dr["PDI_PVT_Id"]);
            PDI_STY_Id = Util.CheckForNullInteger(dr["PDI_STY_Id"]);
            PDI_PAT_Id = Util.CheckForNullInteger(dr["PDI_PAT_Id"]);
            PDI_PET_Id = Util.CheckForNullInteger(dr["PDI_PET_Id"]);

            PDI_PZO_Id_From = Util.CheckForNullInteger(dr["PDI_PZO_Id_From"]);
            PDI_PZO_Id_To = Util.CheckForNullInteger(dr["PDI_PZO_Id_To"]);
            PDI_CUS_Id_From = Util.CheckForNullInteger(dr["PDI_CUS_Id_From"]);
            PDI_CUS_Id_To = Util.CheckForNullInteger(dr["PDI_CUS_Id_To"]);
            PDI_TAR_Id = Util.CheckForNullInteger(dr["PDI_TAR_Id"]);

            PDI_MinimumWeight = Util.CheckForNullableDecimal(dr["PDI_MinimumWeight"]);
            PDI_MaximumWeight = Util.CheckForNullableDecimal(dr["PDI_MaximumWeight"]);
            PDI_MinimumDistance = Util.CheckForNullableDecimal(dr["PDI_MinimumDistance"]);
            PDI_MaximumDistance = Util.CheckForNullableDecimal(dr["PDI_MaximumDistance"]);

            // The factor columns are read as nullable, so a null column replaces the constructor's
            // 1 and 0 defaults with null.
            PDI_PFactorPrice = Util.CheckForNullableDecimal(dr["PDI_PFactorPrice"]);
            PDI_PFactorKickBack = Util.CheckForNullableDecimal(dr["PDI_PFactorKickBack"]);
            PDI_PFactorDriverExtra = Util.CheckForNullableDecimal(dr["PDI_PFactorDriverExtra"]);

            PDI_FixedPrice = Util.CheckForNullableDecimal(dr["PDI_FixedPrice"]);
            PDI_FixedKickBack = Util.CheckForNullableDecimal(dr["PDI_FixedKickBack"]);
            PDI_FixedDriverExtra = Util.CheckForNullableDecimal(dr["PDI_FixedDriverExtra"]);

            PDI_AdjustPrice = Util.CheckForNullableDecimal(dr["PDI_AdjustPrice"]);

            PDI_Order = (int)dr["PDI_Order"];
            // Reads the column PLI_Id rather than a PDI_ column, so the row must carry a PLI_Id
            // column next to the discount columns.
            PDI_PLI_Id_Child = Util.CheckForNullInteger(dr["PLI_Id"]);
        }
    }
}
