/*
 * Maps a child selection row of a notification preference. LoadAsSearchResult fills only OFF_Id,
 * Id and ParentId (from NPS_NOP_Id), and Load adds four optional ids on top.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class NotificationPreferenceSelection : CacheItemModelBase
{
    public int NPS_DAT_Id { get; set; }
    public int NPS_POT_Id { get; set; }
    public int NPS_STS_Id { get; set; }
    public int NPS_QUS_Id { get; set; }

    #region Methods
    public NotificationPreferenceSelection() { }
    public NotificationPreferenceSelection(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["NPS_Id"];
        this.ParentId = (int)dr["NPS_NOP_Id"];
    }

    /// <summary>
    /// Load runs LoadAsSearchResult first and then reads NPS_DAT_Id, NPS_POT_Id, NPS_STS_Id and
    /// NPS_QUS_Id through Util.CheckForNullInteger. A search-result load alone leaves those four
    /// untouched, which is 0 on a new instance.
    /// </summary>
    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
        NPS_DAT_Id = Util.CheckForNullInteger(dr["NPS_DAT_Id"]);
        NPS_POT_Id = Util.CheckForNullInteger(dr["NPS_POT_Id"]);
        NPS_STS_Id = Util.CheckForNullInteger(dr["NPS_STS_Id"]);
        NPS_QUS_Id = Util.CheckForNullInteger(dr["NPS_QUS_Id"]);
    }
    #endregion
}
