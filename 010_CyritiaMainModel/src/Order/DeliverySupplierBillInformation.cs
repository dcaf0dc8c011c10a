/*
 * Carries supplier bill data for one delivery: the bill id, user, number, creation and bill dates,
 * plus the SBP_ closed flag and SPT id. All of these are filled by Load from a DataRow.
 */
namespace Cyritia.Main.Model.Order;

using System;
using System.Data;
using NodaTime;
using Utility;

public class DeliverySupplierBillInformation : OrderModelBase
{
    /// <summary>
    /// Id is bound to RCU_Id, not to the bill's own SBI_Id, so anything keyed by Id uses that
    /// value.
    /// </summary>
    public override int Id
    {
        get { return RCU_Id; }
        set { RCU_Id = value; }
    }

    public int DEL_Id { get; set; }
    public int RCU_Id { get; set; }
    public int SHI_Id { get; set; }
    public int SBI_Id { get; set; }
    public int SBI_USR_Id { get; set; }
    public int SBI_BillNo { get; set; }
    public DateTime SBI_CreateDate { get; set; }
    public LocalDate SBI_BillDate { get; set; }
    public bool SBP_Closed { get; set; }
    public int SBP_SPT_Id { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DEL_Id = (int)dr["DEL_Id"];
        RCU_Id = (int)dr["RCU_Id"];
        SHI_Id = Util.CheckForNullInteger(dr["SHI_Id"]);
        SBI_Id = (int)dr["SBI_Id"];
        SBI_USR_Id = (int)dr["SBI_USR_Id"];
        SBI_BillNo = (int)dr["SBI_BillNo"];
        SBI_CreateDate = (DateTime)dr["SBI_CreateDate"];
        // SBI_BillDate is a NodaTime LocalDate with no time part and is read through a helper.
        // SBI_CreateDate keeps a full DateTime from a direct cast.
        SBI_BillDate = Util.CheckForNullLocalDate(dr["SBI_BillDate"]);
        SBP_Closed = (bool)dr["SBP_Closed"];
        SBP_SPT_Id = (int)dr["SBP_SPT_Id"];
    }
}
