/*
 * Holds one price row: an optional price, an included quantity, three exemption flags and links to
 * several ids. LoadAsSearchResult sets only OFF_Id. Load calls it and then reads every column
 * itself, so a search-result load leaves all PAP fields at their constructor defaults.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceAddServicePrice : ModelBase
    {
        public int PAP_Id { get; set; }
        public int PAP_PAT_Id { get; set; }
        public int PAP_PLI_Id { get; set; }
        public int PAP_RPC_Id { get; set; }

        public decimal? PAP_Price { get; set; }

        public decimal PAP_IncludedQuantity { get; set; }

        public bool PAP_NoFuelExtra { get; set; }

        public bool PAP_NoCurrencyExtra { get; set; }

        public bool PAP_ExemptFromDiscount { get; set; }

        /// <summary>
        /// This wraps ModelBase.IsActive, and the constructor sets it true so an unloaded instance
        /// starts active.
        /// </summary>
        public bool PAP_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PriceAddServicePrice()
        {
            
            this.PAP_Active = true;
        }

        /// <summary>
        /// Load as search result
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// Load from DataRow
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            // LoadAsSearchResult already set OFF_Id, so reading it again yields the same value.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PAP_Id = (int)dr["PAP_Id"];
            this.PAP_PAT_Id = (int)dr["PAP_PAT_Id"];
            this.PAP_PLI_Id = (int)dr["PAP_PLI_Id"];
            this.PAP_RPC_Id = (int)dr["PAP_RPC_Id"];
            // The price is the only nullable value and goes through Util.CheckForNullableDecimal.
            // Every other column is a direct cast and throws InvalidCastException on DBNull.
            this.PAP_Price = Util.CheckForNullableDecimal(dr["PAP_Price"]);
            this.PAP_IncludedQuantity = (decimal)dr["PAP_IncludedQuantity"];
            this.PAP_NoFuelExtra = (bool)dr["PAP_NoFuelExtra"];
            this.PAP_NoCurrencyExtra = (bool)dr["PAP_NoCurrencyExtra"];
            this.PAP_ExemptFromDiscount = (bool)dr["PAP_ExemptFromDiscount"];
            this.PAP_Active = (bool)dr["PAP_Active"];

        }
    }
}
