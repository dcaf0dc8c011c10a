/*
 * Holds one container-item row: Load reads its four ids and OFF_Id from a DataRow by direct int
 * casts, so each of those columns must be present and non-null.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch
{
    [Serializable]
    public class ContainerItem : ModelBase
    {
        public int COI_Id { get; set; }
        public int COI_DEL_Id { get; set; }
        public int COI_COT_Id { get; set; }
        public int COI_CON_Id { get; set; }

        public ContainerItem()
        {
        }

        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            COI_Id = (int)dr["COI_Id"];
            COI_DEL_Id = (int)dr["COI_DEL_Id"];
            COI_COT_Id = (int)dr["COI_COT_Id"];
            COI_CON_Id = (int)dr["COI_CON_Id"];
        }
    }
}
