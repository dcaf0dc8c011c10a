/*
 * Names a price accounting type with an order and two preference flags. LoadAsSearchResult reads
 * OFF_Id, the key and the name, and Load then adds the two flags. Neither load reads PAE_Order.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceAccountingType : ModelBase
    {
        public int PAE_Id { get; set; }

        public string PAE_Name { get; set; }

        public bool PAE_ConsignmentsPreferOriginalValues { get; set; }

        public bool PAE_ConsignedPreferConsignmentValues { get; set; }

        public int PAE_Order { get; set; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PriceAccountingType()
        {
            
            // The empty name keeps PAE_Name non-null before any load.
            this.PAE_Name = string.Empty;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PAE_Id = (int)dr["PAE_Id"];
            this.PAE_Name = (string)dr["PAE_Name"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            // Both flags are direct casts, so the row must carry non-null values for them.
            this.PAE_ConsignmentsPreferOriginalValues = (bool)dr["PAE_ConsignmentsPreferOriginalValues"];
            this.PAE_ConsignedPreferConsignmentValues = (bool)dr["PAE_ConsignedPreferConsignmentValues"];

        }
    }
}
