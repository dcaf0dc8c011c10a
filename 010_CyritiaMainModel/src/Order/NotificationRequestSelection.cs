/*
 * Represents one selection under a notification request, linked by NRS_NOR_Id, with DAT, POT, STS
 * and QUS ids and a reference back to the request. Load reads it from a DataRow and records
 * original values.
 */
namespace Cyritia.Main.Model.Order;

using System.Data;

public class NotificationRequestSelection : OrderModelBase
{
    public override int Id
    {
        get { return NRS_Id; }
        set { NRS_Id = value; }
    }

    public int NRS_Id { get; set; }
    public int NRS_NOR_Id { get; set; }
    public int NRS_DAT_Id { get; set; }
    public int NRS_POT_Id { get; set; }
    public int NRS_STS_Id { get; set; }
    public int NRS_QUS_Id { get; set; }
    /// <summary>
    /// Load does not set this reference; NRS_NOR_Id holds the link only as a number.
    /// </summary>
    public NotificationRequest? NotificationRequest { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        NRS_Id = (int)dr["NRS_Id"];
        NRS_NOR_Id = (int)dr["NRS_NOR_Id"];
        // Only NRS_Id and NRS_NOR_Id are cast directly; these four ids go through
        // Util.CheckForNullInteger.
        NRS_DAT_Id = Utility.Util.CheckForNullInteger(dr["NRS_DAT_Id"]);
        NRS_POT_Id = Utility.Util.CheckForNullInteger(dr["NRS_POT_Id"]);
        NRS_STS_Id = Utility.Util.CheckForNullInteger(dr["NRS_STS_Id"]);
        NRS_QUS_Id = Utility.Util.CheckForNullInteger(dr["NRS_QUS_Id"]);

        this.SetOriginalValues<NotificationRequestSelection>(null);
    }
}
