/*
 * Carries OFF_Id and DEL_Id for one record, then USR_Id and the DEL_ fields to write: ids,
 * free-text strings and flags. Strings are null until set and bools start false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateDeliveryParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int DEL_Id { get; set; }

    // obj structure
    public int USR_Id { get; set; }
    /// <summary>
    /// USR_Id carries no DEL_ prefix, so it sits apart from the record columns that follow.
    /// </summary>
    public int DEL_TRA_Id { get; set; }
    public int DEL_TFR_Id { get; set; }
    public string DEL_ProjectNumber { get; set; }
    public string DEL_GoodsType { get; set; }
    public string DEL_Text { get; set; }
    public string DEL_ExtraText { get; set; }
    public string DEL_SenderInstruction { get; set; }
    public string DEL_ExternalMessage { get; set; }
    public string DEL_FreightBill { get; set; }
    public string DEL_SenderReference { get; set; }
    public string DEL_ReceiverReference { get; set; }
    public string DEL_ExtraId1 { get; set; }
    public string DEL_ExtraId2 { get; set; }
    public string DEL_ExtraId3 { get; set; }
    public string DEL_ExtraId4 { get; set; }
    public string DEL_ExtraId5 { get; set; }
    /// <summary>
    /// These flags are plain bools, so an omitted flag reads false, not unknown.
    /// </summary>
    public bool DEL_ValidOrder { get; set; }
    public bool DEL_ReadyForInvoicing { get; set; }
    public bool DEL_NotToBeCredited { get; set; }
    public bool DEL_ExcludeFromTimeFailure { get; set; }
    public bool DEL_HideUntilScanned { get; set; }
    public string DEL_TimeFailureComment { get; set; }
    /// <summary>
    /// Only DEL_IncludeInStatistics is bool?, so it alone can carry null beside true and false.
    /// </summary>
    public bool? DEL_IncludeInStatistics { get; set; }
}
