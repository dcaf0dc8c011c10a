/*
 * Holds credit data from an external source for a delivery: external ids, the resource crediting
 * unit, order number, freight bill, number, date, amount and creation time. The constructor sets
 * all five string properties to empty, so a new object starts with no null strings. Load
 * overwrites every property from a DataRow.
 */
namespace Cyritia.Main.Model.Order;

using System;
using System.Data;
using Utility;

public class ExternalCreditData : OrderModelBase
{
    public override int Id
    {
        get { return ECD_Id; }
        set { ECD_Id = value; }
    }

    public int ECD_Id { get; set; }
    public int ECD_DEL_Id { get; set; }
    public string ECD_ExternalId { get; set; }
    public string ECD_ExternalSubId { get; set; }
    /// <summary>
    /// Unlike the other ids, this one is nullable, and Load reads it with the nullable integer
    /// helper.
    /// </summary>
    public int? ECD_ExternalResourceCreditingUnitId { get; set; }
    public string ECD_ExternalOrderNumber { get; set; }
    public string ECD_FreightBill { get; set; }
    public string ECD_Number { get; set; }
    public DateTime ECD_Date { get; set; }
    public decimal ECD_Amount { get; set; }
    public DateTime ECD_CreateTime { get; set; }

    public ExternalCreditData()
    {
        ECD_ExternalId = "";
        ECD_ExternalSubId = "";
        ECD_ExternalOrderNumber = "";
        ECD_FreightBill = "";
        ECD_Number = "";
    }


    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        ECD_Id = (int)dr["ECD_Id"];
        // The delivery id and the external sub id pass through Util helpers. The remaining columns
        // use direct casts, which throw InvalidCastException if the row holds DBNull there.
        ECD_DEL_Id = Util.CheckForNullInteger(dr["ECD_DEL_Id"]);
        ECD_ExternalId = (string)dr["ECD_ExternalId"];
        ECD_ExternalSubId = Util.CheckForNullableString(dr["ECD_ExternalSubId"]);
        ECD_ExternalResourceCreditingUnitId = Util.CheckForNullableInteger(dr["ECD_ExternalResourceCreditingUnitId"]);
        ECD_ExternalOrderNumber = (string)dr["ECD_ExternalOrderNumber"];
        ECD_FreightBill = (string)dr["ECD_FreightBill"];
        ECD_Number = (string)dr["ECD_Number"];
        ECD_Date = (DateTime)dr["ECD_Date"];
        ECD_Amount = (decimal)dr["ECD_Amount"];
        ECD_CreateTime = (DateTime)dr["ECD_CreateTime"];
    }
}
