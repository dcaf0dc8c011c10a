/*
 * Holds one free-text message row with its EMP, VHC and SHI links, direction, confirmation and
 * noticed flags, and created/changed timestamps. The constructor only seeds FTM_Text with an empty
 * string. The static LoadAsSearchResult has an empty body, so Load reads every column itself,
 * including OFF_Id.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class FreeTextMessage : ModelBase
{
    public int FTM_Id { get; set; }
    public int FTM_EMP_OFF_Id { get; set; }
    public int FTM_EMP_Id { get; set; }
    public int FTM_EMP_Id_Outgoing { get; set; }
    public int FTM_VHC_OFF_Id { get; set; }
    public int FTM_VHC_Id { get; set; }
    public int FTM_SHI_Id { get; set; }
    public bool FTM_Outgoing { get; set; }
    public bool FTM_Confirmed { get; set; }
    public string FTM_Text { get; set; }
    public DateTime FTM_Created { get; set; }
    public bool FTM_Noticed { get; set; }
    public DateTime FTM_Changed { get; set; }
    public int REG_Id { get; set; }

    public FreeTextMessage()
    {
        FTM_Text = string.Empty;
    }

    public static void LoadAsSearchResult(DataRow dr) { }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        FTM_Id = (int)dr["FTM_Id"];
        // Every id column apart from OFF_Id and FTM_Id goes through Util.CheckForNullInteger and
        // may be null in the row. The flags, text and timestamps below are cast directly and must
        // be non-null.
        FTM_EMP_OFF_Id = Util.CheckForNullInteger(dr["FTM_EMP_OFF_Id"]);
        FTM_EMP_Id = Util.CheckForNullInteger(dr["FTM_EMP_Id"]);
        FTM_EMP_Id_Outgoing = Util.CheckForNullInteger(dr["FTM_EMP_Id_Outgoing"]);
        FTM_VHC_OFF_Id = Util.CheckForNullInteger(dr["FTM_VHC_OFF_Id"]);
        FTM_VHC_Id = Util.CheckForNullInteger(dr["FTM_VHC_Id"]);
        FTM_SHI_Id = Util.CheckForNullInteger(dr["FTM_SHI_Id"]);
        FTM_Outgoing = (bool)dr["FTM_Outgoing"];
        FTM_Confirmed = (bool)dr["FTM_Confirmed"];
        // FTM_Text is cast directly, so a DBNull text throws rather than falling back to the
        // constructor's empty string.
        FTM_Text = (string)dr["FTM_Text"];
        FTM_Created = (DateTime)dr["FTM_Created"];
        FTM_Noticed = (bool)dr["FTM_Noticed"];
        FTM_Changed = (DateTime)dr["FTM_Changed"];
        REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
    }
}
