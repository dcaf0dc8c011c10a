/*
 * Loads a driver message status row with an id, code, name and two nullable
 * Microsoft.Maui.Graphics colors, both read through Util.CheckForNullableColor. Load forwards to
 * LoadAsSearchResult, and no OFF_Id column is read.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;
public class DriverMessageStatus : CacheItemModelBase
{
    public Color? DMS_ForeColor { get; set; }
    public Color? DMS_BackColor { get; set; }


    public DriverMessageStatus() : base() { }

    public DriverMessageStatus(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["DMS_Id"];
        this.Code = (string)dr["DMS_Code"];
        this.Name = (string)dr["DMS_Name"];
        this.DMS_ForeColor = Util.CheckForNullableColor(dr["DMS_ForeColor"]);
        this.DMS_BackColor = Util.CheckForNullableColor(dr["DMS_BackColor"]);
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
