/*
 * Holds one row of service figures for a driver summary as public fields, filled from a DataRow by
 * Load; Shipment keeps a list of these in AddServices. The numeric fields start at 0 and the two
 * text fields at null until Load runs.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model.DriverSummary
{
    public class AddService : ModelBase
    {
        public int PAS_Id = 0;
        public int SHI_Id = 0;
        public string PAS_Descr;
        public decimal PAS_Quantity = 0;
        public string PAT_Name;
        public decimal Points = 0;
        public int Quantity = 0;
        public decimal EarnedPrice = 0;
        public decimal GeneratedPrice = 0;
        public decimal EarnedFuelExtra = 0;
        public decimal GeneratedFuelExtra = 0;
        public decimal Percentage = 0;

        /// <summary>
        /// Sets only OFF_Id, so every other field keeps its default.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id                      = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PAS_Id = (int)dr["PAS_Id"];
            SHI_Id = (int)dr["SHI_Id"];
            PAS_Descr = (string)dr["PAS_Descr"];
            // Each value is unboxed to its exact type. Decimal columns must hold decimal, not
            // double, and Quantity must be an int, or the cast throws InvalidCastException; a
            // DBNull throws as well.
            PAS_Quantity = (decimal)dr["PAS_Quantity"];
            PAT_Name = (string)dr["PAT_Name"];
            Points = (decimal)dr["Points"];
            Quantity = (int)dr["Quantity"];
            EarnedPrice = (decimal)dr["EarnedPrice"];
            GeneratedPrice = (decimal)dr["GeneratedPrice"];
            EarnedFuelExtra = (decimal)dr["EarnedFuelExtra"];
            GeneratedFuelExtra = (decimal)dr["GeneratedFuelExtra"];
            Percentage = (decimal)dr["Percentage"];
        }
    }
}
