/*
 * Holds one row of order search criteria: many foreign-id filters, text filters, price and
 * scan-date bounds, and status flags, plus OSS_OCS_Id. The row constructor calls Load, which
 * forwards to LoadAsSearchResult, so all fields are filled in one pass. The casts run in sequence,
 * so an exception on one column leaves the fields assigned before it already set on a partly
 * loaded object.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class OrderCheckSettingSearch : CacheItemModelBase
{
    /// <summary>
    /// OSS_OCS_Id is read with a direct int cast, unlike the foreign ids below, so the row must
    /// carry it; a DBNull here throws InvalidCastException.
    /// </summary>
    public int OSS_OCS_Id { get; set; }
    /// <summary>
    /// The id filters from here on pass through Util.CheckForNullInteger but land in non-nullable
    /// ints. For an empty column, callers see whatever that helper returns in place of a missing
    /// filter.
    /// </summary>
    public int OSS_STS_Id { get; set; }
    public int OSS_DCT_Id { get; set; }
    public int OSS_REG_Id { get; set; }
    public int OSS_PST_Id { get; set; }
    public int OSS_PVT_Id { get; set; }
    public int OSS_TRA_Id { get; set; }
    public int OSS_CNT_Id { get; set; }
    public int OSS_USR_Id { get; set; }
    public int OSS_EMP_Id { get; set; }
    public int OSS_VHC_Id { get; set; }
    public int OSS_VHC_Id_Trailer { get; set; }
    public int OSS_SUP_Id { get; set; }
    public int OSS_SCO_Id { get; set; }
    public int OSS_CON_Id { get; set; }
    public int OSS_CUS_Id { get; set; }
    public int OSS_CPR_Id { get; set; }
    public int OSS_STY_Id { get; set; }
    public int OSS_DEO_Id { get; set; }
    public int OSS_FFT_Id { get; set; }
    public int OSS_FFT_Id_Missing { get; set; }
    public int OSS_HUB_Id_From { get; set; }
    public int OSS_HUB_Id_To { get; set; }
    public int OSS_HUB_Id { get; set; }
    /// <summary>
    /// DateMode and PeriodOption are plain int casts and must be present in the row. This class
    /// gives their values no meaning.
    /// </summary>
    public int OSS_DateMode { get; set; }
    public int OSS_PeriodOption { get; set; }
    /// <summary>
    /// Both price bounds are nullable, so either can be absent. The loader does not compare them,
    /// so a minimum above the maximum loads unchanged.
    /// </summary>
    public decimal? OSS_MinimumPrice { get; set; }
    public decimal? OSS_MaximumPrice { get; set; }
    /// <summary>
    /// These text properties are declared nullable, but LoadAsSearchResult fills them with direct
    /// string casts. A DBNull in any of these columns therefore throws rather than leaving the
    /// property null. Of the text fields, only OSS_ScanComment goes through a helper.
    /// </summary>
    public string? OSS_NameTag { get; set; }
    public string? OSS_Category { get; set; }
    public string? OSS_CategoryTag { get; set; }
    public string? OSS_OrderNumber { get; set; }
    public string? OSS_CustomerCode { get; set; }
    public string? OSS_CustomerName { get; set; }
    public string? OSS_CustomerPhone { get; set; }
    public string? OSS_CustomerReference { get; set; }
    public string? OSS_FreightBillNumber { get; set; }
    public string? OSS_PackageId { get; set; }
    public string? OSS_SenderReference { get; set; }
    public string? OSS_ReceiverReference { get; set; }
    public string? OSS_ProjectNumber { get; set; }
    public string? OSS_PriceItemCode { get; set; }
    public string? OSS_Sender { get; set; }
    public string? OSS_CityFrom { get; set; }
    public string? OSS_Receiver { get; set; }
    public string? OSS_CityTo { get; set; }
    public string? OSS_ExtraId1 { get; set; }
    public string? OSS_ExtraId2 { get; set; }
    public string? OSS_ExtraId3 { get; set; }
    public string? OSS_ExtraId4 { get; set; }
    public string? OSS_ExtraId5 { get; set; }
    public string? OSS_ExternalCreditNumber { get; set; }
    /// <summary>
    /// ExternalCreditDate is the only date among the text filters and is read through the nullable
    /// date helper.
    /// </summary>
    public LocalDate? OSS_ExternalCreditDate { get; set; }
    public string? OSS_InvoiceNumber { get; set; }
    public string? OSS_ExternalPriceItemId { get; set; }
    /// <summary>
    /// ExternalCreditDone and CreditingOnly are the only nullable flags, which gives them a third
    /// state besides true and false. Every other flag is a plain bool cast that throws on DBNull.
    /// </summary>
    public bool? OSS_ExternalCreditDone { get; set; }
    /// <summary>
    /// The invoicing and crediting flags come in groups of four (done, ready, not ready, not to
    /// be), each stored as an independent column. Nothing here keeps them mutually exclusive, so
    /// any combination in the row is kept.
    /// </summary>
    public bool OSS_Invoiced { get; set; }
    public bool OSS_ReadyForInvoicing { get; set; }
    public bool OSS_NotReadyForInvoicing { get; set; }
    public bool OSS_NotToBeInvoiced { get; set; }
    public bool OSS_Credited { get; set; }
    public bool OSS_ReadyForCrediting { get; set; }
    public bool OSS_NotReadyForCrediting { get; set; }
    public bool OSS_NotToBeCredited { get; set; }
    public bool? OSS_CreditingOnly { get; set; }
    public bool OSS_NotValidated { get; set; }
    public bool OSS_ContractorInvoiceDone { get; set; }
    /// <summary>
    /// STS_All and the *_None flags are separate columns that sit beside the matching id filters,
    /// such as OSS_STS_Id and OSS_REG_Id. This class loads both sides and does not reconcile them.
    /// </summary>
    public bool OSS_STS_All { get; set; }
    public bool OSS_REG_None { get; set; }
    public bool OSS_TRA_None { get; set; }
    public bool OSS_CNT_None { get; set; }
    public bool OSS_CPR_None { get; set; }
    public bool OSS_DEO_None { get; set; }
    public bool OSS_Dispatched { get; set; }
    public bool OSS_TimeFailureOnly { get; set; }
    public bool OSS_ScheduledTemplate { get; set; }
    public bool OSS_BuiltInOrderPageSearch { get; set; }
    public bool OSS_Show_Customer { get; set; }
    public bool OSS_Show_CustomerReference { get; set; }
    /// <summary>
    /// These later ids follow the same rule as the earlier id filters: helper-converted into
    /// non-nullable ints.
    /// </summary>
    public int OSS_DAT_Id { get; set; }
    public int OSS_DAE_Id { get; set; }
    public int OSS_DAR_Id { get; set; }
    public int OSS_APA_Id { get; set; }
    public int OSS_PSY_Id { get; set; }
    public int OSS_HUB_Id_Scan { get; set; }
    /// <summary>
    /// ScanComment is the only text field read through Util.CheckForNullString, so a DBNull here
    /// does not reach a direct string cast.
    /// </summary>
    public string? OSS_ScanComment { get; set; }
    /// <summary>
    /// The earliest and latest scan dates are both nullable and are not compared with each other. A
    /// one-sided or reversed range loads as given.
    /// </summary>
    public LocalDate? OSS_ScanDateEarliest { get; set; }
    public LocalDate? OSS_ScanDateLatest { get; set; }
    public OrderCheckSettingSearch()
    {
    }
    public OrderCheckSettingSearch(DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        // OFF_Id and Id are set first as direct casts, so a row lacking either fails before any
        // filter is read.
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["OSS_Id"];
        this.OSS_OCS_Id = (int)dr["OSS_OCS_Id"];
        this.OSS_STS_Id = Util.CheckForNullInteger(dr["OSS_STS_Id"]);
        this.OSS_DCT_Id = Util.CheckForNullInteger(dr["OSS_DCT_Id"]);
        this.OSS_REG_Id = Util.CheckForNullInteger(dr["OSS_REG_Id"]);
        this.OSS_PST_Id = Util.CheckForNullInteger(dr["OSS_PST_Id"]);
        this.OSS_PVT_Id = Util.CheckForNullInteger(dr["OSS_PVT_Id"]);
        this.OSS_TRA_Id = Util.CheckForNullInteger(dr["OSS_TRA_Id"]);
        this.OSS_CNT_Id = Util.CheckForNullInteger(dr["OSS_CNT_Id"]);
        this.OSS_USR_Id = Util.CheckForNullInteger(dr["OSS_USR_Id"]);
        this.OSS_EMP_Id = Util.CheckForNullInteger(dr["OSS_EMP_Id"]);
        this.OSS_VHC_Id = Util.CheckForNullInteger(dr["OSS_VHC_Id"]);
        this.OSS_VHC_Id_Trailer = Util.CheckForNullInteger(dr["OSS_VHC_Id_Trailer"]);
        this.OSS_SUP_Id = Util.CheckForNullInteger(dr["OSS_SUP_Id"]);
        this.OSS_SCO_Id = Util.CheckForNullInteger(dr["OSS_SCO_Id"]);
        this.OSS_CON_Id = Util.CheckForNullInteger(dr["OSS_CON_Id"]);
        this.OSS_CUS_Id = Util.CheckForNullInteger(dr["OSS_CUS_Id"]);
        this.OSS_CPR_Id = Util.CheckForNullInteger(dr["OSS_CPR_Id"]);
        this.OSS_STY_Id = Util.CheckForNullInteger(dr["OSS_STY_Id"]);
        this.OSS_DEO_Id = Util.CheckForNullInteger(dr["OSS_DEO_Id"]);
        this.OSS_FFT_Id = Util.CheckForNullInteger(dr["OSS_FFT_Id"]);
        this.OSS_FFT_Id_Missing = Util.CheckForNullInteger(dr["OSS_FFT_Id_Missing"]);
        this.OSS_HUB_Id_From = Util.CheckForNullInteger(dr["OSS_HUB_Id_From"]);
        this.OSS_HUB_Id_To = Util.CheckForNullInteger(dr["OSS_HUB_Id_To"]);
        this.OSS_HUB_Id = Util.CheckForNullInteger(dr["OSS_HUB_Id"]);
        this.OSS_DateMode = (int)dr["OSS_DateMode"];
        this.OSS_PeriodOption = (int)dr["OSS_PeriodOption"];
        this.OSS_MinimumPrice = Util.CheckForNullableDecimal(dr["OSS_MinimumPrice"]);
        this.OSS_MaximumPrice = Util.CheckForNullableDecimal(dr["OSS_MaximumPrice"]);
        // Name comes from OSS_Name into the inherited property and, as a direct cast, needs a
        // non-null column.
        this.Name = (string)dr["OSS_Name"];
        this.OSS_NameTag = (string)dr["OSS_NameTag"];
        this.OSS_Category = (string)dr["OSS_Category"];
        this.OSS_CategoryTag = (string)dr["OSS_CategoryTag"];
        this.OSS_OrderNumber = (string)dr["OSS_OrderNumber"];
        this.OSS_CustomerCode = (string)dr["OSS_CustomerCode"];
        this.OSS_CustomerName = (string)dr["OSS_CustomerName"];
        this.OSS_CustomerPhone = (string)dr["OSS_CustomerPhone"];
        this.OSS_CustomerReference = (string)dr["OSS_CustomerReference"];
        this.OSS_FreightBillNumber = (string)dr["OSS_FreightBillNumber"];
        this.OSS_PackageId = (string)dr["OSS_PackageId"];
        this.OSS_SenderReference = (string)dr["OSS_SenderReference"];
        this.OSS_ReceiverReference = (string)dr["OSS_ReceiverReference"];
        this.OSS_ProjectNumber = (string)dr["OSS_ProjectNumber"];
        this.OSS_PriceItemCode = (string)dr["OSS_PriceItemCode"];
        this.OSS_Sender = (string)dr["OSS_Sender"];
        this.OSS_CityFrom = (string)dr["OSS_CityFrom"];
        this.OSS_Receiver = (string)dr["OSS_Receiver"];
        this.OSS_CityTo = (string)dr["OSS_CityTo"];
        this.OSS_ExtraId1 = (string)dr["OSS_ExtraId1"];
        this.OSS_ExtraId2 = (string)dr["OSS_ExtraId2"];
        this.OSS_ExtraId3 = (string)dr["OSS_ExtraId3"];
        this.OSS_ExtraId4 = (string)dr["OSS_ExtraId4"];
        this.OSS_ExtraId5 = (string)dr["OSS_ExtraId5"];
        this.OSS_ExternalCreditNumber = (string)dr["OSS_ExternalCreditNumber"];
        this.OSS_ExternalCreditDate = Util.CheckForNullableLocalDate(dr["OSS_ExternalCreditDate"]);
        this.OSS_InvoiceNumber = (string)dr["OSS_InvoiceNumber"];
        this.OSS_ExternalPriceItemId = (string)dr["OSS_ExternalPriceItemId"];
        this.OSS_ExternalCreditDone = Util.CheckForNullableBool(dr["OSS_ExternalCreditDone"]);
        this.OSS_Invoiced = (bool)dr["OSS_Invoiced"];
        this.OSS_ReadyForInvoicing = (bool)dr["OSS_ReadyForInvoicing"];
        this.OSS_NotReadyForInvoicing = (bool)dr["OSS_NotReadyForInvoicing"];
        this.OSS_NotToBeInvoiced = (bool)dr["OSS_NotToBeInvoiced"];
        this.OSS_Credited = (bool)dr["OSS_Credited"];
        this.OSS_ReadyForCrediting = (bool)dr["OSS_ReadyForCrediting"];
        this.OSS_NotReadyForCrediting = (bool)dr["OSS_NotReadyForCrediting"];
        this.OSS_NotToBeCredited = (bool)dr["OSS_NotToBeCredited"];
        this.OSS_CreditingOnly = Util.CheckForNullableBool(dr["OSS_CreditingOnly"]);
        this.OSS_NotValidated = (bool)dr["OSS_NotValidated"];
        this.OSS_ContractorInvoiceDone = (bool)dr["OSS_ContractorInvoiceDone"];
        this.OSS_STS_All = (bool)dr["OSS_STS_All"];
        this.OSS_REG_None = (bool)dr["OSS_REG_None"];
        this.OSS_TRA_None = (bool)dr["OSS_TRA_None"];
        this.OSS_CNT_None = (bool)dr["OSS_CNT_None"];
        this.OSS_CPR_None = (bool)dr["OSS_CPR_None"];
        this.OSS_DEO_None = (bool)dr["OSS_DEO_None"];
        this.OSS_Dispatched = (bool)dr["OSS_Dispatched"];
        this.OSS_TimeFailureOnly = (bool)dr["OSS_TimeFailureOnly"];
        this.OSS_ScheduledTemplate = (bool)dr["OSS_ScheduledTemplate"];
        this.OSS_BuiltInOrderPageSearch = (bool)dr["OSS_BuiltInOrderPageSearch"];
        this.OSS_Show_Customer = (bool)dr["OSS_Show_Customer"];
        this.OSS_Show_CustomerReference = (bool)dr["OSS_Show_CustomerReference"];
        this.OSS_DAT_Id = Util.CheckForNullInteger(dr["OSS_DAT_Id"]);
        this.OSS_DAE_Id = Util.CheckForNullInteger(dr["OSS_DAE_Id"]);
        this.OSS_DAR_Id = Util.CheckForNullInteger(dr["OSS_DAR_Id"]);
        this.OSS_APA_Id = Util.CheckForNullInteger(dr["OSS_APA_Id"]);
        this.OSS_PSY_Id = Util.CheckForNullInteger(dr["OSS_PSY_Id"]);
        this.OSS_HUB_Id_Scan = Util.CheckForNullInteger(dr["OSS_HUB_Id_Scan"]);
        this.OSS_ScanComment = Util.CheckForNullString(dr["OSS_ScanComment"]);
        this.OSS_ScanDateEarliest = Util.CheckForNullableLocalDate(dr["OSS_ScanDateEarliest"]);
        this.OSS_ScanDateLatest = Util.CheckForNullableLocalDate(dr["OSS_ScanDateLatest"]);
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
