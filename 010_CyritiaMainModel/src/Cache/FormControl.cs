/*
 * Maps one data row to a cached form control, storing the FOC_FOR_Id column in the inherited
 * ParentId. The control also carries mandatory, major-stop, upper-casing and visibility flags. The
 * row constructor and Load both run LoadAsSearchResult.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class FormControl : CacheItemModelBase
{
    public int FOC_FOV_Id { get; set; }
    public string FOC_Descr { get; set; }
    public string FOC_ControlName { get; set; }
    public bool FOC_Mandatory { get; set; }
    public bool FOC_MajorStop { get; set; }
    public bool FOC_CasingUpper { get; set; }
    public bool FOC_Visible { get; set; }


    public FormControl() { }

    public FormControl(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["FOC_Id"];
        ParentId = (int)dr["FOC_FOR_Id"];

        FOC_FOV_Id = Util.CheckForNullInteger(dr["FOC_FOV_Id"]);
        Name = (string)dr["FOC_Name"];
        FOC_Descr = (string)dr["FOC_Descr"];
        FOC_ControlName = (string)dr["FOC_ControlName"];
        // FuelExtraGroup and GeoZone cast their order column directly, which throws on DBNull.
        // This class reads FOC_Order through CheckForNullInteger instead.
        this.Order = Util.CheckForNullInteger(dr["FOC_Order"]);
        FOC_Mandatory = (bool)dr["FOC_Mandatory"];
        FOC_MajorStop = (bool)dr["FOC_MajorStop"];
        FOC_CasingUpper = (bool)dr["FOC_CasingUpper"];
        FOC_Visible = (bool)dr["FOC_Visible"];
        IsActive = (bool)dr["FOC_Active"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
