/*
 * Holds one notification preference: ids and flags copied from a row, plus a list of
 * NotificationPreferenceSelection children. The parameterless constructor prepares a new
 * preference with the Manual receiver value and an empty list. The row constructor goes through
 * Load to LoadAsSearchResult, which fills the scalar columns only. Nothing here fills the children
 * list, so after a row load it stays null until a caller assigns it.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;
using System.Collections.Generic;
using System.Text.Json.Serialization;

using Cyritia.Main.Utility;

public class NotificationPreference : CacheItemModelBase
{
    /// <summary>
    /// NOP_CRE_Id, NOP_CPR_Id, NOP_HSE_Id, the three report ids and NOP_MET_Id are read through
    /// Util.CheckForNullInteger. NOP_NOT_Id, NOP_NOE_Id and NOP_NOG_Id are cast directly and must
    /// be present in the row.
    /// </summary>
    public int NOP_CRE_Id { get; set; }
    public int NOP_CPR_Id { get; set; }
    public int NOP_HSE_Id { get; set; }
    public int NOP_NOT_Id { get; set; }
    public int NOP_REP_Id { get; set; }
    public int NOP_REP_Id_FreightBill { get; set; }
    public int NOP_REP_Id_PackageLabel { get; set; }
    /// <summary>
    /// JsonIgnoreCondition.Never makes System.Text.Json always write this property, even when it
    /// holds its default value and the serializer is set to skip defaults.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int NOP_NOE_Id { get; set; }
    public int NOP_MET_Id { get; set; }
    public int NOP_NOG_Id { get; set; }
    public bool NOP_AvailOrderReception { get; set; }
    public bool NOP_AvailInternet { get; set; }
    public bool NOP_AvailEDI { get; set; }
    public bool NOP_TriggeredByPayer { get; set; }
    public bool NOP_TriggeredBySender { get; set; }
    public bool NOP_TriggeredByReceiver { get; set; }
    public bool NOP_AttachFreightBill { get; set; }
    public bool NOP_AttachPackageLabels { get; set; }
    public string NOP_Address { get; set; }    
    /// <summary>
    /// Only callers fill this list. The parameterless constructor creates it empty, and the row
    /// constructor leaves it null.
    /// </summary>
    public List<NotificationPreferenceSelection> NotificationPreferenceSelections { get; set; }

    #region Methods
    /// <summary>
    /// New instances start with NOP_NOE_Id set to Manual and an empty selection list, ready to be
    /// filled.
    /// </summary>
    public NotificationPreference()
    {
        this.NOP_NOE_Id = (int)Tables.NOE_NotificationReceiver.Manual;
        this.NotificationPreferenceSelections = new List<NotificationPreferenceSelection>();
    }

    /// <summary>
    /// On this path NOP_NOE_Id comes from the row instead of the Manual default.
    /// </summary>
    public NotificationPreference(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["NOP_Id"];
        // The row's NOP_CUS_Id column becomes the inherited ParentId. No NOP_ property holds it,
        // and NOP_CUS_Id may be null in the row.
        this.ParentId = Util.CheckForNullInteger(dr["NOP_CUS_Id"]);
        this.NOP_CPR_Id = Util.CheckForNullInteger(dr["NOP_CPR_Id"]);
        this.NOP_HSE_Id = Util.CheckForNullInteger(dr["NOP_HSE_Id"]);
        this.NOP_CRE_Id = Util.CheckForNullInteger(dr["NOP_CRE_Id"]);        
        this.NOP_NOT_Id = (int)dr["NOP_NOT_Id"];
        this.NOP_REP_Id = Util.CheckForNullInteger(dr["NOP_REP_Id"]);
        this.NOP_REP_Id_FreightBill = Util.CheckForNullInteger(dr["NOP_REP_Id_FreightBill"]);
        this.NOP_REP_Id_PackageLabel = Util.CheckForNullInteger(dr["NOP_REP_Id_PackageLabel"]);
        this.NOP_NOE_Id = (int)dr["NOP_NOE_Id"];
        this.NOP_MET_Id = Util.CheckForNullInteger(dr["NOP_MET_Id"]);
        this.NOP_NOG_Id = (int)dr["NOP_NOG_Id"];
        this.NOP_AvailOrderReception = (bool)dr["NOP_AvailOrderReception"];
        this.NOP_AvailInternet = (bool)dr["NOP_AvailInternet"];
        this.NOP_AvailEDI = (bool)dr["NOP_AvailEDI"];
        this.NOP_TriggeredByPayer = (bool)dr["NOP_TriggeredByPayer"];
        this.NOP_TriggeredBySender = (bool)dr["NOP_TriggeredBySender"];
        this.NOP_TriggeredByReceiver = (bool)dr["NOP_TriggeredByReceiver"];
        this.NOP_AttachFreightBill = (bool)dr["NOP_AttachFreightBill"];
        this.NOP_AttachPackageLabels = (bool)dr["NOP_AttachPackageLabels"];
        this.NOP_Address = (string)dr["NOP_Address"];                
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
