/*
 * Loads a cached price add-service type from a DataRow: parent, order, name, description, three
 * availability flags, default and active flags and a change timestamp, all through
 * LoadAsSearchResult, which both Load and the DataRow constructor use.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PriceAddServiceType : CacheItemModelBase

	{
        public string PAT_Descr { get; set; }
        public bool PAT_DisplayInMenu { get; set; }
        public bool PAT_AvailInternet { get; set; }
        public bool PAT_AvailableInMobileDevice { get; set; }
        public DateTime PAT_Changed { get; set; }

        public PriceAddServiceType() { }

        public PriceAddServiceType(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PAT_Id"];
            // ParentId is cast directly from PAT_SEL_Id instead of going through
            // Util.CheckForNullInteger as the other loaders here do, so this row must always carry
            // a non-null parent id.
            ParentId = (int)dr["PAT_SEL_Id"];
            Order = (int)dr["PAT_Order"];
            Name = (string)dr["PAT_Name"];
            PAT_Descr = (string)dr["PAT_Descr"];
            PAT_DisplayInMenu = (bool)dr["PAT_DisplayInMenu"];
            PAT_AvailInternet = (bool)dr["PAT_AvailInternet"];
            PAT_AvailableInMobileDevice = (bool)dr["PAT_AvailableInMobileDevice"];
            IsDefault = (bool)dr["PAT_Default"];
            IsActive = (bool)dr["PAT_Active"];
            PAT_Changed = (DateTime)dr["PAT_Changed"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
