/*
 * Loads a row holding a named control's read-only, width, visibility and order settings into a
 * cache item, through Load forwarding to LoadAsSearchResult. Unlike most cache items here, it
 * reads no OFF_Id column and leaves the inherited OFF_Id untouched.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;

public class DangerousGoodsColumnControl : CacheItemModelBase
{

    public int DCC_GCC_Id { get; set; }
    public int DCC_GAL_Id { get; set; }
    /// <summary>
    /// The null! initializer silences the nullable warning. After the parameterless constructor the
    /// property still holds null until LoadAsSearchResult assigns DCC_ControlName.
    /// </summary>
    public string DCC_ControlName { get; set; } = null!;
    public bool DCC_ReadOnly { get; set; }
    public int DCC_Width { get; set; }
    public bool DCC_Visible { get; set; }


    public DangerousGoodsColumnControl() : base() { }

    public DangerousGoodsColumnControl(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["DCC_Id"];
        this.DCC_GCC_Id = (int)dr["DCC_GCC_Id"];
        this.DCC_GAL_Id = (int)dr["DCC_GAL_Id"];
        this.Name = (string)dr["DCC_Name"];
        this.DCC_ControlName = (string)dr["DCC_ControlName"];
        this.DCC_ReadOnly = (bool)dr["DCC_ReadOnly"];
        this.Order = (int)dr["DCC_Order"];
        this.DCC_Width = (int)dr["DCC_Width"];
        this.IsActive = (bool)dr["DCC_Active"];
        this.DCC_Visible = (bool)dr["DCC_Visible"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
