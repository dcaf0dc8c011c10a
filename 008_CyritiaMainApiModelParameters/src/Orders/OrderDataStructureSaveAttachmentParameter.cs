/*
 * Bundles an OFF_Id with the flat DEA_ fields of one record plus FSF_OriginalFileName, all
 * settable properties with no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveAttachmentParameter
{
    // obj id
    public int OFF_Id { get; set; }

    // obj structure
    public int DEA_Id { get; set; }
    public int DEA_DEL_Id { get; set; }
    public int DEA_FSF_Id { get; set; }
    public int DEA_FFT_Id { get; set; }
    public string DEA_Comment { get; set; }
    public string DEA_TextData { get; set; }
    public bool DEA_NoExport { get; set; }
    /// <summary>
    /// Nullable bools, so null stays distinct from false here, unlike DEA_NoExport above, which is
    /// a plain bool and starts false.
    /// </summary>
    public bool? DEA_ShowOnWeb { get; set; }
    public bool? DEA_IncludeWithInvoice { get; set; }
    public string DEA_OrderId { get; set; }
    public string DEA_FreightBill { get; set; }
    public string DEA_ExternalId { get; set; }
    public string DEA_PackageId { get; set; }

    public string FSF_OriginalFileName { get; set; }
}
