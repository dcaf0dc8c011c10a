/*
 * Describes a named, ordered price collection with optional parent, from and to PZO ids, optional
 * weight and distance bounds and a list of member calculations. Load reads every column itself:
 * the ids go through Util.CheckForNullInteger and the four bounds through
 * Util.CheckForNullableDecimal. The member calculation list starts empty, and Load does not fill
 * it.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceCollection : ModelBase
    {
        public int PCO_Id { get; set; }
        public int PCO_PLT_Id { get; set; }
        public int PCO_PCO_Id_Parent { get; set; }
        public int PCO_PZO_Id_From { get; set; }
        public int PCO_PZO_Id_To { get; set; }
        public int PCO_Order { get; set; }
        public string PCO_Name { get; set; }
        public decimal? PCO_MinimumWeight { get; set; }
        public decimal? PCO_MaximumWeight { get; set; }
        public decimal? PCO_MinimumDistance { get; set; }
        public decimal? PCO_MaximumDistance { get; set; }

        /// <summary>
        /// This wraps ModelBase.IsActive, so the constructor and Load set the base flag through it.
        /// </summary>
        public bool PCO_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public List<PriceCollectionMemberCalculation> PriceCollectionMemberCalculations { get; set; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PriceCollection()
        {
            this.PCO_Name = string.Empty;
            this.PCO_Active = true;
            this.PriceCollectionMemberCalculations = [];
        }

        /// <summary>
        /// The static LoadAsSearchResult has an empty body and no instance to act on, so the call
        /// from Load changes nothing.
        /// </summary>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        /// <summary>
        /// Standard load function for PriceCollection
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PCO_Id = (int)dr["PCO_Id"];
            this.PCO_PLT_Id = Util.CheckForNullInteger(dr["PCO_PLT_Id"]);
            this.PCO_PCO_Id_Parent = Util.CheckForNullInteger(dr["PCO_PCO_Id_Parent"]);
            this.PCO_PZO_Id_From = Util.CheckForNullInteger(dr["PCO_PZO_Id_From"]);
            this.PCO_PZO_Id_To = Util.CheckForNullInteger(dr["PCO_PZO_Id_To"]);
            this.PCO_Order = (int)dr["PCO_Order"];
            this.PCO_Name = (string)dr["PCO_Name"];
            // The bounds are declared nullable and read through the nullable helper. PCO_Order and
            // PCO_Name, above, are direct casts that throw on DBNull.
            this.PCO_MinimumWeight = Util.CheckForNullableDecimal(dr["PCO_MinimumWeight"]);
            this.PCO_MaximumWeight = Util.CheckForNullableDecimal(dr["PCO_MaximumWeight"]);
            this.PCO_MinimumDistance = Util.CheckForNullableDecimal(dr["PCO_MinimumDistance"]);
            this.PCO_MaximumDistance = Util.CheckForNullableDecimal(dr["PCO_MaximumDistance"]);

            // The active flag is read last; if this cast throws, every earlier field has already
            // been overwritten.
            this.PCO_Active = (bool)dr["PCO_Active"];

        }
    }
}
