/*
 * Holds a notification request for a delivery: ids for NOT, NOP, MET, NOE, NOG and three REP
 * reports, the address, flags for manual address, auto customer query, freight bill and package
 * label attachments and consolidation copy, and a creation time. It owns a list of
 * NotificationRequestSelection objects, which Load does not fill. New requests start with an empty
 * address, the Manual receiver and an empty selection list. Load replaces the scalar properties
 * from a DataRow and then records original values.
 */
namespace Cyritia.Main.Model.Order;

using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;

public class NotificationRequest : OrderModelBase
{
    /// <summary>
    /// This is a public field rather than a property, so System.Text.Json skips it unless the
    /// serializer options include fields.
    /// </summary>
    public List<NotificationRequestSelection> Selections;

    public override int Id
    {
        get { return NOR_Id; }
        set { NOR_Id = value; }
    }

    public int NOR_Id { get; set; }
    public int NOR_DEL_Id { get; set; }
    public int NOR_NOT_Id { get; set; }
    public int NOR_NOP_Id { get; set; }
    public int NOR_MET_Id { get; set; }

    /// <summary>
    /// Never keeps this id in JSON even when default values are ignored, so it is written even when
    /// it equals 0.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int NOR_NOE_Id { get; set; }

    public int NOR_NOG_Id { get; set; }
    public int NOR_REP_Id { get; set; }
    public int NOR_REP_Id_FreightBill { get; set; }
    public int NOR_REP_Id_PackageLabel { get; set; }
    public string NOR_Address { get; set; }
    public bool NOR_ManualAddress { get; set; }
    public bool NOR_IsAutoCustomerQueryNotification { get; set; }
    public bool NOR_AttachFreightBill { get; set; }
    public bool NOR_AttachPackageLabels { get; set; }
    public bool NOR_CopiedFromConsolidationChild { get; set; }
    public DateTime NOR_Created { get; set; }

    public NotificationRequest()
    {
        NOR_Address = string.Empty;
        // The enum value is stored as its int so it fits this int property; Load later replaces it
        // with the row's NOR_NOE_Id.
        NOR_NOE_Id = (int)Tables.NOE_NotificationReceiver.Manual;
        Selections = [];
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        NOR_Id = (int)dr["NOR_Id"];
        NOR_DEL_Id = (int)dr["NOR_DEL_Id"];
        NOR_NOT_Id = (int)dr["NOR_NOT_Id"];
        // The NOP, MET and three REP ids use the null-integer helper. The other ids are cast
        // directly and throw on DBNull.
        NOR_NOP_Id = Utility.Util.CheckForNullInteger(dr["NOR_NOP_Id"]);
        NOR_MET_Id = Utility.Util.CheckForNullInteger(dr["NOR_MET_Id"]);
        NOR_NOE_Id = (int)dr["NOR_NOE_Id"];
        NOR_NOG_Id = (int)dr["NOR_NOG_Id"];
        NOR_REP_Id = Utility.Util.CheckForNullInteger(dr["NOR_REP_Id"]);
        NOR_REP_Id_FreightBill = Utility.Util.CheckForNullInteger(dr["NOR_REP_Id_FreightBill"]);
        NOR_REP_Id_PackageLabel = Utility.Util.CheckForNullInteger(dr["NOR_REP_Id_PackageLabel"]);
        NOR_Address = (string)dr["NOR_Address"];
        NOR_ManualAddress = (bool)dr["NOR_ManualAddress"];
        NOR_IsAutoCustomerQueryNotification = (bool)dr["NOR_IsAutoCustomerQueryNotification"];
        NOR_AttachFreightBill = (bool)dr["NOR_AttachFreightBill"];
        NOR_AttachPackageLabels = (bool)dr["NOR_AttachPackageLabels"];
        NOR_CopiedFromConsolidationChild = (bool)dr["NOR_CopiedFromConsolidationChild"];
        NOR_Created = (DateTime)dr["NOR_Created"];

        this.SetOriginalValues<NotificationRequest>(null);
    }
}
