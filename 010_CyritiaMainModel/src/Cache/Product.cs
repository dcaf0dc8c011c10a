/*
 * Caches one product row with an optional package quantity, measurements and extra dimensions,
 * goods text, and usage flags. The DataRow constructor calls Load, which forwards to
 * LoadAsSearchResult for a single pass over the row. Optional values go through Util helpers.
 * Name, Code, PRO_GoodsType, PRO_Text, Order, IsDefault and IsActive are cast directly and need
 * non-null columns.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class Product : CacheItemModelBase
    {
        #region Properties
        /// <summary>
        /// Non-nullable but read through Util.CheckForNullInteger, whereas PriceZoneCollection
        /// casts its _SEL_Id column directly.
        /// </summary>
        public int PRO_SEL_Id { get; set; }
        public string PRO_Descr { get; set; }

        public int? PRO_PackageQuantity { get; set; }

        /// <summary>
        /// These nullable decimals keep an unset measurement apart from zero, and each is read with
        /// Util.CheckForNullableDecimal.
        /// </summary>
        public decimal? PRO_Weight { get; set; }
        public decimal? PRO_Volume { get; set; }
        public decimal? PRO_Area { get; set; }
        public decimal? PRO_LoadMeter { get; set; }
        public decimal? PRO_Width { get; set; }
        public decimal? PRO_Height { get; set; }
        public decimal? PRO_Depth { get; set; }
        public decimal? PRO_ExtraDimension1 { get; set; }
        public decimal? PRO_ExtraDimension2 { get; set; }
        public decimal? PRO_ExtraDimension3 { get; set; }
        public decimal? PRO_ExtraDimension4 { get; set; }
        public decimal? PRO_ExtraDimension5 { get; set; }

        public string PRO_GoodsType { get; set; }
        public string PRO_Text { get; set; }
        /// <summary>
        /// These three flags are non-nullable but are read with Util.CheckForNullBool instead of a
        /// cast, unlike IsDefault and IsActive.
        /// </summary>
        public bool PRO_DontOverrideSavedDimensions { get; set; }
        public bool PRO_UseAsProduct { get; set; }
        public bool PRO_UseAsPackageType { get; set; }
        #endregion

        public Product()
        {
        }

        public Product(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// The row needs every column named below, since the DataRow string indexer throws
        /// ArgumentException for a missing one. Order, Name and Code are read first, so a DBNull in
        /// one of them throws before any PRO_ property is set.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PRO_Id"];
            Order = (int)dr["PRO_Order"];
            Name = (string)dr["PRO_Name"];
            Code = (string)dr["PRO_Code"];
            PRO_SEL_Id = Util.CheckForNullInteger(dr["PRO_SEL_Id"]);

            PRO_PackageQuantity = Util.CheckForNullableInteger(dr["PRO_PackageQuantity"]);

            PRO_Weight = Util.CheckForNullableDecimal(dr["PRO_Weight"]);
            PRO_Volume = Util.CheckForNullableDecimal(dr["PRO_Volume"]);
            PRO_Area = Util.CheckForNullableDecimal(dr["PRO_Area"]);
            PRO_LoadMeter = Util.CheckForNullableDecimal(dr["PRO_LoadMeter"]);
            PRO_Width = Util.CheckForNullableDecimal(dr["PRO_Width"]);
            PRO_Height = Util.CheckForNullableDecimal(dr["PRO_Height"]);
            PRO_Depth = Util.CheckForNullableDecimal(dr["PRO_Depth"]);
            PRO_ExtraDimension1 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension1"]);
            PRO_ExtraDimension2 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension2"]);
            PRO_ExtraDimension3 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension3"]);
            PRO_ExtraDimension4 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension4"]);
            PRO_ExtraDimension5 = Util.CheckForNullableDecimal(dr["PRO_ExtraDimension5"]);

            PRO_GoodsType = (string)dr["PRO_GoodsType"];
            PRO_Text = (string)dr["PRO_Text"];
            PRO_DontOverrideSavedDimensions = Util.CheckForNullBool(dr["PRO_DontOverrideSavedDimensions"]);
            PRO_UseAsProduct = Util.CheckForNullBool(dr["PRO_UseAsProduct"]);
            PRO_UseAsPackageType = Util.CheckForNullBool(dr["PRO_UseAsPackageType"]);
            IsDefault = (bool)dr["PRO_Default"];
            IsActive = (bool)dr["PRO_Active"];
        }

        /// <summary>
        /// Forwards to LoadAsSearchResult, so both load paths read the same columns.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
