/*
 * Cache item for a shipment sync status with a code, a name and a foreground and background
 * Microsoft.Maui.Graphics Color for display. Load delegates to LoadAsSearchResult. No office id,
 * order or active flag is read, so those keep whatever the base class gives.
 */
using System.Data;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class ShipmentSyncStatus : CacheItemModelBase
    {
        public Color SSS_ForeColor { get; set; }
        public Color SSS_BackColor { get; set; }

        public ShipmentSyncStatus() { }

        public ShipmentSyncStatus(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (Int32)dr["SSS_Id"];
            Code = (string)dr["SSS_Code"];
            Name = (string)dr["SSS_Name"];
            // Colors are read through the Util helper, so the colour columns, unlike SSS_Code and
            // SSS_Name, are allowed to be DBNull in the row.
            SSS_ForeColor = Util.CheckForNullableColor(dr["SSS_ForeColor"]);
            SSS_BackColor = Util.CheckForNullableColor(dr["SSS_BackColor"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
