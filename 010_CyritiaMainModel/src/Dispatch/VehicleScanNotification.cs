/*
 * Maps one notification row onto the VSN, VSC and REP ids and a NotificationAddress, all cast
 * directly so none may be DBNull. LoadAsSearchResult reads only OFF_Id, and Load calls it before
 * reading the rest.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

public class VehicleScanNotification : ModelBase
{
    public int VSN_Id { get; set; }
    public int VSN_VSC_Id { get; set; }
    public int REP_Id { get; set; }

    public string NotificationAddress { get; set; }

    public VehicleScanNotification()
    {
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        VSN_Id = (int)dr["VSN_Id"];
        VSN_VSC_Id = (int)dr["VSN_VSC_Id"];
        REP_Id = (int)dr["REP_Id"];
        NotificationAddress = (string)dr["NotificationAddress"];
    }
}
