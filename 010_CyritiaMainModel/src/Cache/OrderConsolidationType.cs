/*
 * Holds one row of order consolidation settings: separate choices for the main order and its
 * sub-orders, copy flags, and invoice, credit and validity settings. The row constructor calls
 * Load, which forwards to LoadAsSearchResult, so every path fills the same fields in one sequence.
 * Order, IsDefault and IsActive are filled into inherited properties at the end of that sequence.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class OrderConsolidationType : CacheItemModelBase
{
    /// <summary>
    /// These id settings are read through CheckForNullInteger into non-nullable ints. An empty
    /// column yields whatever that helper returns, not null.
    /// </summary>
    public int OCT_DIS_Id { get; set; }
    public int OCT_DIS_Id_SubOrders { get; set; }
    public int OCT_RCS_Id { get; set; }
    public int OCT_PCA_Id_FreightBill { get; set; }
    /// <summary>
    /// This minutes value is the only int setting typed as nullable and is read through
    /// CheckForNullableInteger. The type lets a missing value stay distinct from zero.
    /// </summary>
    public int? OCT_AutoConsolidateLogDeliveryTimeMinutes { get; set; }
    public string? OCT_CombinationOrderFreightBill { get; set; }
    public string? OCT_PODNameToIgnore { get; set; }
    /// <summary>
    /// Both manual sub-order prices are nullable, so the type lets a price of zero be told apart
    /// from no price.
    /// </summary>
    public decimal? OCT_ManualPriceSubOrders { get; set; }
    public decimal? OCT_ManualShipmentPriceSubOrders { get; set; }
    /// <summary>
    /// Main-order and sub-order settings are stored as paired columns, so invoicing and crediting
    /// can differ between the combined order and its parts.
    /// </summary>
    public bool OCT_NotToBeInvoicedMainOrder { get; set; }
    public bool OCT_NotToBeCreditedMainOrder { get; set; }
    public bool OCT_NotToBeInvoicedSubOrders { get; set; }
    public bool OCT_NotToBeCreditedSubOrders { get; set; }
    public bool OCT_TrashSubOrders { get; set; }
    public bool OCT_SummarizeDimensions { get; set; }
    public bool OCT_CopyPackages { get; set; }
    public bool OCT_CopyPods { get; set; }
    public bool OCT_CopyAddServices { get; set; }
    public bool OCT_CopyOptions { get; set; }
    public bool OCT_CopyPriceItems { get; set; }
    public bool OCT_CopyNotifications { get; set; }
    public bool OCT_CopyFreightBillNumber { get; set; }
    public bool OCT_CopyProducts { get; set; }
    public bool OCT_AllowCreateMainOrder { get; set; }
    /// <summary>
    /// These five flags are nullable and read through the nullable bool helper, which gives each a
    /// third state besides true and false. The other flags are direct casts that throw on DBNull.
    /// </summary>
    public bool? OCT_ValidOrder { get; set; }
    public bool? OCT_ValidOrderSubOrders { get; set; }
    public bool? OCT_ReadyForInvoicingMainOrder { get; set; }
    public bool? OCT_ReadyForInvoicingSubOrders { get; set; }
    public bool? OCT_HideUntilScanned { get; set; }
    public bool OCT_DoNotCreateNotificationsMainOrder { get; set; }
    public bool OCT_CopyOrdernumberToPackageId { get; set; }
    public bool OCT_NoAutomaticAutoDispatch { get; set; }
    public OrderConsolidationType()
    {
    }
    public OrderConsolidationType(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        // OFF_Id and Id come first as direct casts, so a row missing either throws before any
        // setting is read.
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["OCT_Id"];
        this.OCT_DIS_Id = Util.CheckForNullInteger(dr["OCT_DIS_Id"]);
        this.OCT_DIS_Id_SubOrders = Util.CheckForNullInteger(dr["OCT_DIS_Id_SubOrders"]);
        this.OCT_RCS_Id = Util.CheckForNullInteger(dr["OCT_RCS_Id"]);
        this.OCT_PCA_Id_FreightBill = Util.CheckForNullInteger(dr["OCT_PCA_Id_FreightBill"]);
        this.OCT_AutoConsolidateLogDeliveryTimeMinutes = Util.CheckForNullableInteger(dr["OCT_AutoConsolidateLogDeliveryTimeMinutes"]);
        this.Name = (string)dr["OCT_Name"];
        // Name uses a direct string cast; these text fields load an empty column as "", which
        // callers such as the combination order's freight bill check read without a null test.
        this.OCT_CombinationOrderFreightBill = Util.CheckForNullString(dr["OCT_CombinationOrderFreightBill"]);
        this.OCT_PODNameToIgnore = Util.CheckForNullString(dr["OCT_PODNameToIgnore"]);
        this.OCT_ManualPriceSubOrders = Util.CheckForNullableDecimal(dr["OCT_ManualPriceSubOrders"]);
        this.OCT_ManualShipmentPriceSubOrders = Util.CheckForNullableDecimal(dr["OCT_ManualShipmentPriceSubOrders"]);
        this.OCT_NotToBeInvoicedMainOrder = (bool)dr["OCT_NotToBeInvoicedMainOrder"];
        this.OCT_NotToBeCreditedMainOrder = (bool)dr["OCT_NotToBeCreditedMainOrder"];
        this.OCT_NotToBeInvoicedSubOrders = (bool)dr["OCT_NotToBeInvoicedSubOrders"];
        this.OCT_NotToBeCreditedSubOrders = (bool)dr["OCT_NotToBeCreditedSubOrders"];
        this.OCT_TrashSubOrders = (bool)dr["OCT_TrashSubOrders"];
        this.OCT_SummarizeDimensions = (bool)dr["OCT_SummarizeDimensions"];
        this.OCT_CopyPackages = (bool)dr["OCT_CopyPackages"];
        this.OCT_CopyPods = (bool)dr["OCT_CopyPods"];
        this.OCT_CopyAddServices = (bool)dr["OCT_CopyAddServices"];
        this.OCT_CopyOptions = (bool)dr["OCT_CopyOptions"];
        this.OCT_CopyPriceItems = (bool)dr["OCT_CopyPriceItems"];
        this.OCT_CopyNotifications = (bool)dr["OCT_CopyNotifications"];
        this.OCT_CopyFreightBillNumber = (bool)dr["OCT_CopyFreightBillNumber"];
        this.OCT_CopyProducts = (bool)dr["OCT_CopyProducts"];
        this.OCT_AllowCreateMainOrder = (bool)dr["OCT_AllowCreateMainOrder"];
        this.OCT_ValidOrder = Util.CheckForNullableBool(dr["OCT_ValidOrder"]);
        this.OCT_ValidOrderSubOrders = Util.CheckForNullableBool(dr["OCT_ValidOrderSubOrders"]);
        this.OCT_ReadyForInvoicingMainOrder = Util.CheckForNullableBool(dr["OCT_ReadyForInvoicingMainOrder"]);
        this.OCT_ReadyForInvoicingSubOrders = Util.CheckForNullableBool(dr["OCT_ReadyForInvoicingSubOrders"]);
        this.OCT_HideUntilScanned = Util.CheckForNullableBool(dr["OCT_HideUntilScanned"]);
        this.OCT_DoNotCreateNotificationsMainOrder = (bool)dr["OCT_DoNotCreateNotificationsMainOrder"];
        this.OCT_CopyOrdernumberToPackageId = (bool)dr["OCT_CopyOrdernumberToPackageId"];
        this.OCT_NoAutomaticAutoDispatch = (bool)dr["OCT_NoAutomaticAutoDispatch"];
        // Order, Default and Active are direct casts, so the row must carry them. They fill
        // inherited properties rather than OCT-specific ones.
        this.Order = (int)dr["OCT_Order"];
        this.IsDefault = (bool)dr["OCT_Default"];
        this.IsActive = (bool)dr["OCT_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
