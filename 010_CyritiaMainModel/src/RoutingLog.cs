/*
 * Holds one routing log row, filled field by field from a DataRow by Load. Input and output are
 * kept as raw strings, and a duration is stored as an int.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class RoutingLog : ModelBase
    {
        public int ROL_Id { get; set; }

        public int ROL_VHC_Id { get; set; }

        public int ROL_EMP_Id { get; set; }

        public bool ROL_Manual { get; set; }

        public bool ROL_IsMulti { get; set; }

        public DateTime ROL_Created { get; set; }

        public string ROL_Input { get; set; }

        public string ROL_Output { get; set; }

        public int ROL_Duration { get; set; }


        /// <summary>
        /// Every column is cast directly except the vehicle and employee ids. A DBNull in any other
        /// column throws, and a missing column throws ArgumentException.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ROL_Id = (int)dr["ROL_Id"];
            // Only the vehicle and employee ids go through the null helper, so these are the two
            // columns the row may leave empty.
            ROL_VHC_Id = Utility.Util.CheckForNullInteger(dr["ROL_VHC_Id"]);
            ROL_EMP_Id = Utility.Util.CheckForNullInteger(dr["ROL_EMP_Id"]);
            ROL_IsMulti = (bool)dr["ROL_IsMulti"];
            ROL_Manual = (bool)dr["ROL_Manual"];
            ROL_Created = (DateTime)dr["ROL_Created"];
            ROL_Input = (string)dr["ROL_Input"];
            ROL_Output = (string)dr["ROL_Output"];
            ROL_Duration = (int)dr["ROL_Duration"];
        }
    }
}
