/*
 * Request shapes for delivery lookups, searches, rating updates, ownership checks and print
 * markers, each starting with OFF_Id. They are property-only, so unset int Ids read 0, strings
 * read null and DateTime values read DateTime.MinValue.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

/// <summary>
/// Ten int Ids plus two bools; every Id a caller leaves out is sent as 0, which cannot be told
/// apart from an explicit 0.
/// </summary>
public class DeliveryGetCurrentNewParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
    public int SUP_Id { get; set; }
    public int SCO_Id { get; set; }
    public int VHC_Id { get; set; }
    public int EMP_Id { get; set; }
    public int HUB_Id { get; set; }
    public int IOS_Id { get; set; }
    public int STY_Id { get; set; }
    public bool IncludeAll { get; set; }
    public bool pending { get; set; }
}

public class DeliveryGetArrivingDepartingCurrentParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
    public int IOS_Id { get; set; }
}

public class DeliveryUpdateDeliveryRatingParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    /// <summary>
    /// A plain int with no range limit here, so negative or very large ratings pass through
    /// unchanged.
    /// </summary>
    public int DEL_Rating { get; set; }
}

public class DeliveryUpdateDeliveryRatingCommentParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public string DEL_RatingComment { get; set; }
}

/// <summary>
/// DateFrom and DateTo are not nullable, so they always carry a value, DateTime.MinValue when
/// unset, while the string filters are null when unset. InvoiceNo, WeightMin and WeightMax are
/// nullable, so leaving them out differs from sending 0.
/// </summary>
public class DeliverySearchNewParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
    public int IOS_Id { get; set; }
    public int DEL_Id { get; set; }
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }
    public bool UseCreateDate { get; set; }
    public string CustomerReference { get; set; }
    public string SenderCity { get; set; }
    public string ReceiverCity { get; set; }
    public string ProjectNumber { get; set; }
    public string CustomerProject { get; set; }
    public string SenderReference { get; set; }
    public string ReceiverReference { get; set; }
    public string FreightBill { get; set; }
    public string PackageId { get; set; }
    public int? InvoiceNo { get; set; }
    public string From { get; set; }
    public string To { get; set; }
    public string GoodsType { get; set; }
    public string ExtraId1 { get; set; }
    public string ExtraId2 { get; set; }
    public string ExtraId3 { get; set; }
    public string ExtraId4 { get; set; }
    public string ExtraId5 { get; set; }
    public string ExtraId1PriceItem { get; set; }
    public decimal? WeightMin { get; set; }
    public decimal? WeightMax { get; set; }
}

public class DeliveryCheckOwnershipParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int DEL_Id { get; set; }
}

/// <summary>
/// Same three ints as DeliveryCheckOwnershipParameter; only the class type separates the two
/// requests.
/// </summary>
public class DeliveryCheckOwnershipArrivalDepartureParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int DEL_Id { get; set; }
}

public class DeliverySaveFreightBillWasPrintedParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
}

public class DeliverySavePackageLabelsWerePrintedParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
}
