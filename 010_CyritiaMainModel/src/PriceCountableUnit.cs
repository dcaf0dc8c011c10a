/*
 * Describes a countable price unit with a name, a dimension factor, a lowest unit, a decimal count
 * and an optional default quantity, loaded from a DataRow. PCU_Active wraps ModelBase.IsActive.
 */
using Cyritia.Main.Utility;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class PriceCountableUnit : ModelBase
    {
        public int PCU_Id { get; set; }
        public int PCU_PRD_Id { get; set; }
        public int PCU_PRR_Id { get; set; }
        public string PCU_Name { get; set; }
        public decimal PCU_DimensionFactor { get; set; }

        /// <summary>
        /// The Never condition makes System.Text.Json write this value even when the options skip
        /// defaults.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal PCU_LowestUnit { get; set; }

        public int PCU_Decimals { get; set; }

        public decimal? PCU_DefaultQuantity { get; set; }

        public bool PCU_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public PriceCountableUnit()
        {
            this.PCU_Name = string.Empty;
            this.PCU_Active = true;
            // The constructor seeds the lowest unit with 1, so an unloaded unit reports one and
            // never 0.
            this.PCU_LowestUnit = decimal.One;
        }

        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PCU_Id = (int)dr["PCU_Id"];
            this.PCU_PRD_Id = Util.CheckForNullInteger(dr["PCU_PRD_Id"]);
            this.PCU_PRR_Id = Util.CheckForNullInteger(dr["PCU_PRR_Id"]);
            this.PCU_Name = (string)dr["PCU_Name"];
            this.PCU_DimensionFactor = (decimal)dr["PCU_DimensionFactor"];
            // This is a direct cast, so the row's value replaces the constructor's 1 and a DBNull
            // throws InvalidCastException.
            this.PCU_LowestUnit = (decimal)dr["PCU_LowestUnit"];
            this.PCU_Decimals = (int)dr["PCU_Decimals"];
            this.PCU_DefaultQuantity = Util.CheckForNullableDecimal(dr["PCU_DefaultQuantity"]);
            this.PCU_Active = (bool)dr["PCU_Active"];
        }
    }
}
