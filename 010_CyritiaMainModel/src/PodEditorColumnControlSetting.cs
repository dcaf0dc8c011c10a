/*
 * Maps one column layout entry of a PodEditorSetting, linked by PCL_PSE_Id, with its width and
 * order; each of the six columns is unboxed directly, so a DBNull in any of them throws
 * InvalidCastException.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class PodEditorColumnControlSetting : ModelBase
    {
        public int PCL_Id { get; set; }
        public int PCL_PCT_Id { get; set; }
        public int PCL_PSE_Id { get; set; }
        public int PCL_Width { get; set; }
        public int PCL_Order { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];

            PCL_Id = (int)dr["PCL_Id"];
            PCL_PCT_Id = (int)dr["PCL_PCT_Id"];
            PCL_PSE_Id = (int)dr["PCL_PSE_Id"];
            PCL_Width = (int)dr["PCL_Width"];
            PCL_Order = (int)dr["PCL_Order"];
        }
    }
}
