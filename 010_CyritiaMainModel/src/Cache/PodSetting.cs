/*
 * Builds a cached pod setting from a DataRow, copying office id, id, name and the default and
 * active flags; the DataRow constructor and Load both end in LoadAsSearchResult.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PodSetting : CacheItemModelBase

    {
        public PodSetting() { }

        public PodSetting(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["POS_Id"];
            Name = (string)dr["POS_Name"];
            IsDefault = (bool)dr["POS_Default"];
            IsActive = (bool)dr["POS_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
