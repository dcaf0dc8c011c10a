/*
 * Proxies delivery queries and updates for the customer web area. Each method builds the
 * Delivery...Parameter object for its route under "/WebCustomerDelivery/" and returns what
 * ICallerBase.RestCall gives back. Lookups and searches return a DataSet, while ratings, ownership
 * checks and print flags return a bool. The methods share only the injected caller and keep no
 * state, so this class needs no particular call order.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class Delivery : IDelivery
{
    private readonly ICallerBase _callerBase;

    public Delivery(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// Every id is a plain int, so there is no null to mean "not set". Whatever value callers use
    /// for that is passed through untouched, as are IncludeAll and pending.
    /// </summary>
    public DataSet GetCurrentNew(int OFF_Id, int CUS_Id, int CRE_Id, int SUP_Id, int SCO_Id, int VHC_Id, int EMP_Id, int HUB_Id, int IOS_Id, int STY_Id, bool IncludeAll, bool pending)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerDelivery/GetCurrentNew/", new DeliveryGetCurrentNewParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
             SUP_Id = SUP_Id,
             SCO_Id = SCO_Id,
             VHC_Id = VHC_Id,
             EMP_Id = EMP_Id,
             HUB_Id = HUB_Id,
             IOS_Id = IOS_Id,
             STY_Id = STY_Id,
             IncludeAll = IncludeAll,
             pending = pending,
        });
    }

    /// <summary>
    /// Takes only OFF_Id, CUS_Id, CRE_Id and IOS_Id, a subset of GetCurrentNew's ids, and sends
    /// them under its own route and parameter type.
    /// </summary>
    public DataSet GetArrivingDepartingCurrent(int OFF_Id, int CUS_Id, int CRE_Id, int IOS_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerDelivery/GetArrivingDepartingCurrent/", new DeliveryGetArrivingDepartingCurrentParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
             IOS_Id = IOS_Id,
        });
    }

    /// <summary>
    /// DEL_Rating is not range-checked here, so a rating of, say, 0 or 99 reaches RestCall
    /// unchanged.
    /// </summary>
    public bool UpdateDeliveryRating(int OFF_Id, int DEL_Id, int DEL_Rating)
    {
        return _callerBase.RestCall<bool>("/WebCustomerDelivery/UpdateDeliveryRating/", new DeliveryUpdateDeliveryRatingParameter()
        {
            OFF_Id = OFF_Id,
             DEL_Id = DEL_Id,
             DEL_Rating = DEL_Rating,
        });
    }

    /// <summary>
    /// DEL_RatingComment is sent as given, including null or empty text, under a route separate
    /// from the numeric rating.
    /// </summary>
    public bool UpdateDeliveryRatingComment(int OFF_Id, int DEL_Id, string DEL_RatingComment)
    {
        return _callerBase.RestCall<bool>("/WebCustomerDelivery/UpdateDeliveryRatingComment/", new DeliveryUpdateDeliveryRatingCommentParameter()
        {
            OFF_Id = OFF_Id,
             DEL_Id = DEL_Id,
             DEL_RatingComment = DEL_RatingComment,
        });
    }

    /// <summary>
    /// Takes 29 arguments and copies them one for one into DeliverySearchNewParameter. InvoiceNo,
    /// WeightMin and WeightMax are nullable and stay null when omitted. The DateTime bounds are not
    /// nullable, so a caller must always supply both, and they are not ordered or swapped here. A
    /// new filter needs an argument, an initializer entry and a matching property on the parameter
    /// class, or its value never leaves this method.
    /// </summary>
    public DataSet SearchNew(int OFF_Id, int CUS_Id, int CRE_Id, int IOS_Id, int DEL_Id, DateTime DateFrom, DateTime DateTo, bool UseCreateDate, string CustomerReference, string SenderCity, string ReceiverCity, string ProjectNumber, string CustomerProject, string SenderReference, string ReceiverReference, string FreightBill, string PackageId, int? InvoiceNo, string From, string To, string GoodsType, string ExtraId1, string ExtraId2, string ExtraId3, string ExtraId4, string ExtraId5, string ExtraId1PriceItem, decimal? WeightMin, decimal? WeightMax)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerDelivery/SearchNew/", new DeliverySearchNewParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
             IOS_Id = IOS_Id,
             DEL_Id = DEL_Id,
             DateFrom = DateFrom,
             DateTo = DateTo,
             UseCreateDate = UseCreateDate,
             CustomerReference = CustomerReference,
             SenderCity = SenderCity,
             ReceiverCity = ReceiverCity,
             ProjectNumber = ProjectNumber,
             CustomerProject = CustomerProject,
             SenderReference = SenderReference,
             ReceiverReference = ReceiverReference,
             FreightBill = FreightBill,
             PackageId = PackageId,
             InvoiceNo = InvoiceNo,
             From = From,
             To = To,
             GoodsType = GoodsType,
             ExtraId1 = ExtraId1,
             ExtraId2 = ExtraId2,
             ExtraId3 = ExtraId3,
             ExtraId4 = ExtraId4,
             ExtraId5 = ExtraId5,
             ExtraId1PriceItem = ExtraId1PriceItem,
             WeightMin = WeightMin,
             WeightMax = WeightMax,
        });
    }

    /// <summary>
    /// CheckOwnership and CheckOwnershipArrivalDeparture take the same three ids but use separate
    /// routes and parameter types. The bool each returns is whatever RestCall yields for that
    /// route.
    /// </summary>
    public bool CheckOwnership(int OFF_Id, int CUS_Id, int DEL_Id)
    {
        return _callerBase.RestCall<bool>("/WebCustomerDelivery/CheckOwnership/", new DeliveryCheckOwnershipParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             DEL_Id = DEL_Id,
        });
    }

    public bool CheckOwnershipArrivalDeparture(int OFF_Id, int CUS_Id, int DEL_Id)
    {
        return _callerBase.RestCall<bool>("/WebCustomerDelivery/CheckOwnershipArrivalDeparture/", new DeliveryCheckOwnershipArrivalDepartureParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             DEL_Id = DEL_Id,
        });
    }

    /// <summary>
    /// Sends only OFF_Id and DEL_Id, and the bool comes straight from RestCall.
    /// SavePackageLabelsWerePrinted below has the same shape on its own route.
    /// </summary>
    public bool SaveFreightBillWasPrinted(int OFF_Id, int DEL_Id)
    {
        return _callerBase.RestCall<bool>("/WebCustomerDelivery/SaveFreightBillWasPrinted/", new DeliverySaveFreightBillWasPrintedParameter()
        {
            OFF_Id = OFF_Id,
             DEL_Id = DEL_Id,
        });
    }

    public bool SavePackageLabelsWerePrinted(int OFF_Id, int DEL_Id)
    {
        return _callerBase.RestCall<bool>("/WebCustomerDelivery/SavePackageLabelsWerePrinted/", new DeliverySavePackageLabelsWerePrintedParameter()
        {
            OFF_Id = OFF_Id,
             DEL_Id = DEL_Id,
        });
    }
}
