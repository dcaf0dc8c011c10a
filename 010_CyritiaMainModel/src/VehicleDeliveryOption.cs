/*
 * Links one delivery option id to one vehicle id and fills them from a DataRow. Only OFF_Id is a
 * direct cast that needs a non-null Int32 column; the three VDO ids go through the null integer
 * helper.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class VehicleDeliveryOption : ModelBase
    {
        #region PropertyDefinitions
        public int VDO_Id { get; set; }
        public int VDO_DEO_Id { get; set; }
        public int VDO_VHC_Id { get; set; }

        #endregion

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            VDO_Id = Util.CheckForNullInteger(dr["VDO_Id"]);
            VDO_DEO_Id = Util.CheckForNullInteger(dr["VDO_DEO_Id"]);
            VDO_VHC_Id = Util.CheckForNullInteger(dr["VDO_VHC_Id"]);
        }

    }
}
