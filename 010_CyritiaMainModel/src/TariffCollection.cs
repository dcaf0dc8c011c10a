/*
 * Maps a tariff collection row from a DataRow, using the same two-stage load as the other model
 * types. LoadAsSearchResult sets the identifying columns and the IsActive flag inherited from
 * ModelBase. Load adds only the description on top of that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TariffCollection : ModelBase
    {
        public int TCO_Id { get; set; }
        public int TCO_SEL_Id { get; set; }
        public int TCO_PZC_Id { get; set; }
        public int TCO_Order { get; set; }
        public string TCO_Name { get; set; }
        public string TCO_Descr { get; set; }
        /// <summary>
        /// Both lists start empty in the constructor and neither loader fills them, so they hold
        /// combinations only after a caller adds them.
        /// </summary>
        public List<TariffZoneCombination> TariffZoneCombinations { get; set; }
        public List<TariffZoneCombination> TariffExtraZoneCombinations { get; set; }

        public TariffCollection()
        {
            this.TCO_Name = String.Empty;
            this.TCO_Descr = String.Empty;

            this.IsActive = true;

            this.TariffZoneCombinations = new List<TariffZoneCombination>();
            this.TariffExtraZoneCombinations = new List<TariffZoneCombination>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TCO_Id = (int)dr["TCO_Id"];
            this.TCO_SEL_Id = (int)dr["TCO_SEL_Id"];
            // This is the only column here read through Util.CheckForNullInteger rather than a
            // cast, and the casts throw on DBNull.
            this.TCO_PZC_Id = Util.CheckForNullInteger(dr["TCO_PZC_Id"]);
            this.TCO_Name = (string)dr["TCO_Name"];
            this.IsActive = (bool)dr["TCO_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            this.TCO_Descr = (string)dr["TCO_Descr"];
        }
    }
}
