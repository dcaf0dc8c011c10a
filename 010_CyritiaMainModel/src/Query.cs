/*
 * Holds a question record read from a DataRow: a name, the question text, a BooleanAnswer flag and
 * four AskOn flags for order and shipment pickup and delivery. LoadAsSearchResult fills the id,
 * name and active flag, and Load runs it before reading the rest.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;

public class Query : ModelBase
{
    #region Property(s)

    public int QUE_Id { get; set; }
    public string QUE_Name { get; set; }
    public string QUE_Question { get; set; }
    public bool QUE_BooleanAnswer { get; set; }
    public bool QUE_AskOnOrderPickup { get; set; }
    public bool QUE_AskOnOrderDelivery { get; set; }
    public bool QUE_AskOnShipmentPickup { get; set; }
    public bool QUE_AskOnShipmentDelivery { get; set; }
    /// <summary>
    /// Stored in the base-class IsActive, so setting QUE_Active in the constructor sets IsActive
    /// too.
    /// </summary>
    public bool QUE_Active { get { return IsActive; } set { IsActive = value; } }

    #endregion Property(s)

    #region Constructor

    public Query()
    {
        QUE_Name = string.Empty;
        QUE_Question = string.Empty;
        QUE_Active = true;
        QUE_BooleanAnswer = false;
        QUE_AskOnOrderPickup = false;
        QUE_AskOnOrderDelivery = false;
        QUE_AskOnShipmentPickup = false;
        QUE_AskOnShipmentDelivery = false;
    }

    #endregion Constructor

    #region Public Method(s)

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        QUE_Id = (int)dr["QUE_Id"];
        // ToString turns DBNull into an empty string, so a null name or question loads as empty
        // text instead of throwing, unlike the direct casts on the id and active columns.
        QUE_Name = dr["QUE_Name"].ToString();
        QUE_Active = (bool)dr["QUE_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        QUE_Question = dr["QUE_Question"].ToString();
        QUE_BooleanAnswer = Util.CheckForNullBool(dr["QUE_BooleanAnswer"]);
        QUE_AskOnOrderPickup = Util.CheckForNullBool(dr["QUE_AskOnOrderPickup"]);
        QUE_AskOnOrderDelivery = Util.CheckForNullBool(dr["QUE_AskOnOrderDelivery"]);
        QUE_AskOnShipmentPickup = Util.CheckForNullBool(dr["QUE_AskOnShipmentPickup"]);
        QUE_AskOnShipmentDelivery = Util.CheckForNullBool(dr["QUE_AskOnShipmentDelivery"]);
    }
    #endregion
}
