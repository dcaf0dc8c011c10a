/*
 * Holds a column's width and order within a schedule setting. Both load methods read the same
 * columns using direct casts.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class ScheduleColumnControlSetting : ModelBase
    {
        public int SHO_Id { get; set; }

        public int SHO_SHC_Id { get; set; }

        public int SHO_SHS_Id { get; set; }

        public int SHO_Width { get; set; }

        public int SHO_Order { get; set; }

        /// <summary>
        /// No defaults are set here, so every int starts at 0 until a load method runs.
        /// </summary>
        public ScheduleColumnControlSetting()
        {
        }

        /// <summary>
        /// Each column is cast to int directly, so a DBNull in any of the six columns throws
        /// InvalidCastException.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SHO_Id = (int)dr["SHO_Id"];
            SHO_SHS_Id = (int)dr["SHO_SHS_Id"];
            SHO_SHC_Id = (int)dr["SHO_SHC_Id"];
            SHO_Width = (int)dr["SHO_Width"];
            SHO_Order = (int)dr["SHO_Order"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
