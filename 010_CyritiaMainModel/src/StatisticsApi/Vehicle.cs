/*
 * Holds one vehicle's details for the statistics API: identity, vehicle type, supplier, emission
 * and fuel data, capacity dimensions and cost. Only the DataRow constructor fills it, reading each
 * column through a Util helper. Integers and strings go through CheckForNullInteger and
 * CheckForNullString. Every measurement goes through CheckForNullableDecimal into a decimal?
 * property, so an absent value can stay null instead of becoming zero.
 */
using Cyritia.Main.Utility;
using System.Data;
using System.Data.Common;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// Does not derive from ModelBase, so it has no OFF_Id or IsActive and no Load method. Its data
    /// comes only from the constructor.
    /// </summary>
    public class Vehicle
    {
        public int VHC_Id { get; set; }
        public string VHC_Number { get; set; }
        public string VHC_Name { get; set; }
        public string VHC_RegNo { get; set; }

        public int VHT_Id { get; set; }
        public string VHT_Name { get; set; }

        public int SUP_Id { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_Name { get; set; }

        public string VHC_EmissionClass { get; set; }
        /// <summary>
        /// Fuel and emission figures are nullable, so a vehicle without them can be kept distinct
        /// from one with a zero value.
        /// </summary>
        public decimal? VHC_FuelConsumption { get; set; }
        public decimal? VHC_EmissionGramPerKM { get; set; }
        public decimal? VHC_EmissionPricingWeightCapacity { get; set; }

        public string FUE_Name { get; set; }

        /// <summary>
        /// Capacity and extra dimensions are all nullable decimals and are read by the same helper.
        /// </summary>
        public decimal? VHC_Weight { get; set; }
        public decimal? VHC_Volume { get; set; }
        public decimal? VHC_LoadMeter { get; set; }
        public decimal? VHC_Area { get; set; }
        public decimal? VHC_ExtraDimension1 { get; set; }
        public decimal? VHC_ExtraDimension2 { get; set; }
        public decimal? VHC_ExtraDimension3 { get; set; }
        public decimal? VHC_ExtraDimension4 { get; set; }
        public decimal? VHC_ExtraDimension5 { get; set; }

        public decimal? VHC_Cost { get; set; }

        /// <summary>
        /// Leaves every string and decimal? property null and every int at 0.
        /// </summary>
        public Vehicle()
        {
        }

        /// <summary>
        /// Each named column must exist in the row, or the DataRow indexer throws
        /// ArgumentException. Columns are read in declaration order, so the first missing one stops
        /// construction.
        /// </summary>
        public Vehicle(DataRow dr)
        {
            VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
            VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
            VHC_Name = Util.CheckForNullString(dr["VHC_Name"]);
            VHC_RegNo = Util.CheckForNullString(dr["VHC_RegNo"]);
            VHT_Id = Util.CheckForNullInteger(dr["VHT_Id"]);
            VHT_Name = Util.CheckForNullString(dr["VHT_Name"]);
            SUP_Id = Util.CheckForNullInteger(dr["SUP_Id"]);
            SUP_Code = Util.CheckForNullString(dr["SUP_Code"]);
            SUP_Name = Util.CheckForNullString(dr["SUP_Name"]);

            VHC_EmissionClass = Util.CheckForNullString(dr["VHC_EmissionClass"]);
            VHC_FuelConsumption = Util.CheckForNullableDecimal(dr["VHC_FuelConsumption"]);
            VHC_EmissionGramPerKM = Util.CheckForNullableDecimal(dr["VHC_EmissionGramPerKM"]);
            VHC_EmissionPricingWeightCapacity = Util.CheckForNullableDecimal(dr["VHC_EmissionPricingWeightCapacity"]);

            FUE_Name = Util.CheckForNullString(dr["FUE_Name"]);

            VHC_Weight = Util.CheckForNullableDecimal(dr["VHC_Weight"]);
            VHC_Volume = Util.CheckForNullableDecimal(dr["VHC_Volume"]);
            VHC_LoadMeter = Util.CheckForNullableDecimal(dr["VHC_LoadMeter"]);
            VHC_Area = Util.CheckForNullableDecimal(dr["VHC_Area"]);

            VHC_ExtraDimension1 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension1"]);
            VHC_ExtraDimension2 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension2"]);
            VHC_ExtraDimension3 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension3"]);
            VHC_ExtraDimension4 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension4"]);
            VHC_ExtraDimension5 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension5"]);

            // Cost is nullable here, unlike WSE_Cost in WorkingSession, which is a plain decimal.
            VHC_Cost = Util.CheckForNullableDecimal(dr["VHC_Cost"]);
        }
    }
}
