/*
 * Holds one generic price row: many optional integer ids, an optional start date, optional decimal
 * quantities and price limits, and a scale flag. LoadAsSearchResult reads only OFF_Id, and Load
 * calls it and then reads every other column, so a search-result load leaves all PGP_ fields at
 * their type defaults: 0 for the ints, null for the nullable values and false for PGP_Scale.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceGenericPrice : ModelBase
    {
        public int PGP_Id { get; set; }

        public int PGP_PCC_Id { get; set; }

        public int PGP_PZO_Id_From { get; set; }

        public int PGP_PZO_Id_To { get; set; }

        public int PGP_PZO_Id_Address { get; set; }

        public int PGP_HUB_Id_From { get; set; }

        public int PGP_HUB_Id_To { get; set; }

        public int PGP_HUB_Id_Address { get; set; }

        public int PGP_PVT_Id { get; set; }

        public int PGP_MAS_Id { get; set; }

        public int PGP_RDI_Id_From { get; set; }

        public int PGP_RDI_Id_To { get; set; }

        public int PGP_RDI_Id_Address { get; set; }

        public int PGP_TAR_Id { get; set; }

        public int PGP_PRO_Id { get; set; }

        public int PGP_ADT_Id { get; set; }

        public LocalDate? PGP_StartDate { get; set; }

        public decimal? PGP_UnitQuantity1 { get; set; }

        public decimal? PGP_UnitQuantity2 { get; set; }

        public decimal? PGP_Price { get; set; }

        public decimal? PGP_ResourceValue { get; set; }

        public decimal? PGP_MinimumPrice { get; set; }

        public decimal? PGP_MaximumPrice { get; set; }

        public decimal? PGP_MinimumResourceValue { get; set; }

        public decimal? PGP_MaximumResourceValue { get; set; }

        public bool PGP_Scale { get; set; }

        /// <summary>
        /// Sets nothing, so an unloaded instance has zero ids, null dates and decimals, and
        /// PGP_Scale false.
        /// </summary>
        public PriceGenericPrice()
        {
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// Only PGP_Id and PGP_PCC_Id among the ids use a direct (int) cast, so those two columns
        /// must be non-null. The other ids go through Util.CheckForNullInteger.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            PGP_Id = (int)dr["PGP_Id"];
            PGP_PCC_Id = (int)dr["PGP_PCC_Id"];
            PGP_PZO_Id_From = Util.CheckForNullInteger(dr["PGP_PZO_Id_From"]);
            PGP_PZO_Id_To = Util.CheckForNullInteger(dr["PGP_PZO_Id_To"]);
            PGP_PZO_Id_Address = Util.CheckForNullInteger(dr["PGP_PZO_Id_Address"]);
            PGP_HUB_Id_From = Util.CheckForNullInteger(dr["PGP_HUB_Id_From"]);
            PGP_HUB_Id_To = Util.CheckForNullInteger(dr["PGP_HUB_Id_To"]);
            PGP_HUB_Id_Address = Util.CheckForNullInteger(dr["PGP_HUB_Id_Address"]);
            PGP_PVT_Id = Util.CheckForNullInteger(dr["PGP_PVT_Id"]);
            PGP_MAS_Id = Util.CheckForNullInteger(dr["PGP_MAS_Id"]);
            PGP_RDI_Id_From = Util.CheckForNullInteger(dr["PGP_RDI_Id_From"]);
            PGP_RDI_Id_To = Util.CheckForNullInteger(dr["PGP_RDI_Id_To"]);
            PGP_RDI_Id_Address = Util.CheckForNullInteger(dr["PGP_RDI_Id_Address"]);
            PGP_TAR_Id = Util.CheckForNullInteger(dr["PGP_TAR_Id"]);
            PGP_PRO_Id = Util.CheckForNullInteger(dr["PGP_PRO_Id"]);
            PGP_ADT_Id = Util.CheckForNullInteger(dr["PGP_ADT_Id"]);
            // The start date comes back as a NodaTime LocalDate through a Util helper rather than
            // as a DateTime.
            PGP_StartDate = Util.CheckForNullableLocalDate(dr["PGP_StartDate"]);
            PGP_UnitQuantity1 = Util.CheckForNullableDecimal(dr["PGP_UnitQuantity1"]);
            PGP_UnitQuantity2 = Util.CheckForNullableDecimal(dr["PGP_UnitQuantity2"]);
            PGP_Price = Util.CheckForNullableDecimal(dr["PGP_Price"]);
            PGP_ResourceValue = Util.CheckForNullableDecimal(dr["PGP_ResourceValue"]);
            PGP_MinimumPrice = Util.CheckForNullableDecimal(dr["PGP_MinimumPrice"]);
            PGP_MaximumPrice = Util.CheckForNullableDecimal(dr["PGP_MaximumPrice"]);
            PGP_MinimumResourceValue = Util.CheckForNullableDecimal(dr["PGP_MinimumResourceValue"]);
            PGP_MaximumResourceValue = Util.CheckForNullableDecimal(dr["PGP_MaximumResourceValue"]);
            // A direct cast, so the PGP_Scale column must hold a non-null bool, or Load throws
            // InvalidCastException.
            PGP_Scale = (bool)dr["PGP_Scale"];
        }       

    }
}
