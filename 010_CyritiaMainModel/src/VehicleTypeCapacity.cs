/*
 * Holds one vehicle type's quantity for one category, read from a row whose id columns are named
 * CAT_Id and VHT_Id rather than carrying a VTC_ prefix. Those ids and OFF_Id are unboxed directly
 * and must be non-null.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Model
{
    public class VehicleTypeCapacity : ModelBase
    {
        #region PropertyDefinitions

        public int VTC_CAT_Id { get; set; }
        public int VTC_VHT_Id { get; set; }
        public Decimal? VTC_Quantity { get; set; }
       
        #endregion

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            VTC_CAT_Id = (int)dr["CAT_Id"];
            VTC_VHT_Id = (int)dr["VHT_Id"];
            VTC_Quantity = Util.CheckForNullableDecimal(dr["VTC_Quantity"]);
        }

    }
}
