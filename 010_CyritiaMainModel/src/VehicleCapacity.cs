/*
 * Holds one capacity quantity for a category and vehicle pair and fills it from a DataRow. Only
 * OFF_Id is unboxed directly; the ids use the null integer helper, and the quantity uses a
 * non-nullable decimal helper, unlike the nullable quantity on VehicleTypeCapacity.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Model
{
    public class VehicleCapacity : ModelBase
    {
        #region PropertyDefinitions
        public int VCA_Id { get; set; }
        public int VCA_CAT_Id { get; set; }
        public int VCA_VHC_Id { get; set; }
        public Decimal VCA_Quantity { get; set; }
        #endregion

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            VCA_Id = Util.CheckForNullInteger(dr["VCA_Id"]);
            VCA_CAT_Id = Util.CheckForNullInteger(dr["VCA_CAT_Id"]);
            VCA_VHC_Id = Util.CheckForNullInteger(dr["VCA_VHC_Id"]);
            VCA_Quantity = Util.CheckForNullDecimal(dr["VCA_Quantity"]);
        }

    }
}
