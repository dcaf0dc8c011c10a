/*
 * Holds one weight rounding rule and tracks edits to it. The setters of WRR_PRR_Id,
 * WRR_WeightFrom, WRR_LowestUnit and WRR_ExactValue set DataChanged only when the new value
 * differs from the stored one. Load fills the fields from a DataRow and then clears DataChanged,
 * so a loaded rule reads as unchanged until one of those four properties gets a different value.
 * WRR_Id, WRR_RRS_Id and Deleted sit outside this tracking.
 */
using Cyritia.Main.Utility;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class WeightRoundingRule : ModelBase
    {
        public int WRR_Id { get; set; }

        public int WRR_RRS_Id { get; set; }

        private int _WRR_PRR_Id;

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int WRR_PRR_Id 
        { 
            get { return this._WRR_PRR_Id; }
            set
            {
                // Assigning the value already stored, for example 2 over 2, leaves DataChanged as
                // it was.
                if (this._WRR_PRR_Id != value)
                {
                    this._WRR_PRR_Id = value;
                    this.DataChanged = true;
                }
            }
        }

        private decimal _WRR_WeightFrom;

        public decimal WRR_WeightFrom 
        { 
            get { return this._WRR_WeightFrom; }
            set
            {
                if (this._WRR_WeightFrom != value)
                {
                    this._WRR_WeightFrom = value;
                    this.DataChanged = true;
                }
            }
        }
       
        private decimal _WRR_LowestUnit;

        public decimal WRR_LowestUnit 
        { 
            get { return this._WRR_LowestUnit; }
            set
            {
                if (this._WRR_LowestUnit != value)
                {
                    this._WRR_LowestUnit = value;
                    this.DataChanged = true;
                }
            }
        }

        private decimal? _WRR_ExactValue;

        public decimal? WRR_ExactValue 
        { 
            get { return this._WRR_ExactValue; }
            set
            {
                // This is a lifted nullable comparison: null over null counts as equal, while null
                // to 5.0, or 5.0 to null, counts as a change.
                if (this._WRR_ExactValue != value)
                {
                    this._WRR_ExactValue = value;
                    this.DataChanged = true;
                }
            }
        }

        private bool _dataChanged;

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool DataChanged
        {
            get { return this._dataChanged; }
            set
            {
                if (this._dataChanged != value)
                {
                    this._dataChanged = value;
                }
            }
        }

        public bool Deleted { get; set; }

        /// <summary>
        /// _WRR_PRR_Id starts at 0, so setting it to 1 marks a new rule as DataChanged. The two
        /// zero assignments change nothing.
        /// </summary>
        public WeightRoundingRule()
        {
            WRR_PRR_Id = 1; //Default to Afrundingsprincip 1
            WRR_WeightFrom = 0M;
            WRR_LowestUnit = 0M;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            OFF_Id = (int)dr["OFF_Id"];
            WRR_Id = (int)dr["WRR_Id"];
            WRR_RRS_Id = Util.CheckForNullInteger(dr["WRR_RRS_Id"]);
            WRR_PRR_Id = (int)dr["WRR_PRR_Id"];
            WRR_WeightFrom = (decimal)dr["WRR_WeightFrom"];
            WRR_LowestUnit = (decimal)dr["WRR_LowestUnit"];
            WRR_ExactValue = Util.CheckForNullableDecimal(dr["WRR_ExactValue"]);
            // This must run last, because the assignments above go through the tracking setters
            // and can set the flag.
            DataChanged = false;
        }
    }
}
