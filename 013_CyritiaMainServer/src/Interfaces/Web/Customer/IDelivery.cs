/*
 * Declares the customer-web delivery contract: current and arriving/departing lists, rating
 * updates, a broad search, and ownership checks by CUS_Id and DEL_Id. It also has print markers
 * for freight bills and labels.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface IDelivery : ISoaService
    {
        DataSet GetCurrentNew(int OFF_Id, int CUS_Id, int CRE_Id, int SUP_Id, int SCO_Id, int VHC_Id, int EMP_Id, int HUB_Id, int IOS_Id, int STY_Id, bool IncludeAll, bool pending);
        DataSet GetArrivingDepartingCurrent(int OFF_Id, int CUS_Id, int CRE_Id, int IOS_Id);
        bool UpdateDeliveryRating(int OFF_Id, int DEL_Id, int DEL_Rating);
        bool UpdateDeliveryRatingComment(int OFF_Id, int DEL_Id, string DEL_RatingComment);
        /// <summary>
        /// Most filters are strings, but InvoiceNo, WeightMin and WeightMax are nullable. DateFrom
        /// and DateTo are not nullable, and UseCreateDate is passed as a separate flag.
        /// </summary>
        DataSet SearchNew(int OFF_Id, int CUS_Id, int CRE_Id, int IOS_Id, int DEL_Id, DateTime DateFrom, DateTime DateTo, bool UseCreateDate, string CustomerReference, string SenderCity, string ReceiverCity, string ProjectNumber, string CustomerProject, string SenderReference, string ReceiverReference, string FreightBill, string PackageId, int? InvoiceNo, string From, string To, string GoodsType, string ExtraId1, string ExtraId2, string ExtraId3, string ExtraId4, string ExtraId5, string ExtraId1PriceItem, decimal? WeightMin, decimal? WeightMax);
        bool CheckOwnership(int OFF_Id, int CUS_Id, int DEL_Id);
        bool CheckOwnershipArrivalDeparture(int OFF_Id, int CUS_Id, int DEL_Id);
        bool SaveFreightBillWasPrinted(int OFF_Id, int DEL_Id);
        bool SavePackageLabelsWerePrinted(int OFF_Id, int DEL_Id);
    }
}
