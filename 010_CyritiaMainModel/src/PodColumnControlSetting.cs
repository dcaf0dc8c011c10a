/*
 * Maps one column layout entry of a PodSetting, linked by PDO_POS_Id, with its width and order;
 * all six columns are cast directly from the row, so a null in any of them throws
 * InvalidCastException.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class PodColumnControlSetting : ModelBase
    {
        public int PDO_Id { get; set; }
        public int PDO_PDC_Id { get; set; }
        public int PDO_POS_Id { get; set; }
        public int PDO_Width { get; set; }
        public int PDO_Order { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];

            PDO_Id = (int)dr["PDO_Id"];
            PDO_PDC_Id = (int)dr["PDO_PDC_Id"];
            PDO_POS_Id = (int)dr["PDO_POS_Id"];
            PDO_Width = (int)dr["PDO_Width"];
            PDO_Order = (int)dr["PDO_Order"];
        }
    }

}
