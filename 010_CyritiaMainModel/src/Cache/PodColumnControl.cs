/*
 * Copies one row of column-control settings into a cache item: the GCC and GAL ids, control name,
 * terminology, width and the read-only and visible flags, plus the base Name, Order and IsActive.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PodColumnControl : CacheItemModelBase
	{
        public int PDC_GCC_Id { get; set; }
        public int PDC_GAL_Id { get; set; }
        public string PDC_ControlName { get; set; }
        public string PDC_Terminology { get; set; }
        public bool PDC_ReadOnly { get; set; }
        public int PDC_Width { get; set; }
        public bool PDC_Visible { get; set; }

        public PodColumnControl() { }

        public PodColumnControl(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            // Every column here is cast directly, so any DBNull value throws InvalidCastException;
            // unlike most sibling loaders, this one does not set OFF_Id.
            Id = (int)dr["PDC_Id"];
            PDC_GCC_Id = (int)dr["PDC_GCC_Id"];
            PDC_GAL_Id = (int)dr["PDC_GAL_Id"];
            Name = (string)dr["PDC_Name"];
            PDC_ControlName = (string)dr["PDC_ControlName"];
            PDC_Terminology = (string)dr["PDC_Terminology"];
            PDC_ReadOnly = (bool)dr["PDC_ReadOnly"];
            Order = (int)dr["PDC_Order"];
            PDC_Width = (int)dr["PDC_Width"];
            IsActive = (bool)dr["PDC_Active"];
            PDC_Visible = (bool)dr["PDC_Visible"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
