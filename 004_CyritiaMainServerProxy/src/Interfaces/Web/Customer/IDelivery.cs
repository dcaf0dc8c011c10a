/*
 * Declares customer-facing delivery calls: current and arriving or departing lists, rating
 * updates, a wide search, ownership checks and print flags, all taking OFF_Id first.
 */
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface IDelivery
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        /// <summary>
        /// STY_Id is the only nullable id here, and IncludeAll and pending are two trailing bool
        /// flags.
        /// </summary>
        DataSet GetCurrentNew(int OFF_Id, int CUS_Id, int SUP_Id, int SCO_Id, int VHC_Id, int EMP_Id, int HUB_Id, int IOS_Id, int? STY_Id, bool IncludeAll, bool pending);
        DataSet GetArrivingDepartingCurrent(int OFF_Id, int CUS_Id, int IOS_Id);
        bool UpdateDeliveryRating(int OFF_Id, int DEL_Id, int DEL_Rating);
        bool UpdateDeliveryRatingComment(int OFF_Id, int DEL_Id, string DEL_RatingComment);
        /// <summary>
        /// SearchNew takes its filters by position: a nullable DEL_Id, a non-nullable DateFrom and
        /// DateTo pair with a UseCreateDate flag, many string filters, a nullable InvoiceNo, and
        /// nullable WeightMin and WeightMax. A closing LimitResult flag ends the list. Adjacent
        /// strings of the same type make misordered arguments compile silently.
        /// </summary>
        DataSet SearchNew(int OFF_Id, int CUS_Id, int IOS_Id, int? DEL_Id, DateTime DateFrom, DateTime DateTo, bool UseCreateDate, string CustomerReference, string SenderCity, string ReceiverCity, string ProjectNumber, string CustomerProject, string SenderReference, string ReceiverReference, string FreightBill, string PackageId, int? InvoiceNo, string From, string To, string GoodsType, string ExtraId1, string ExtraId2, string ExtraId3, string ExtraId4, string ExtraId5, string ExtraId1PriceItem, decimal? WeightMin, decimal? WeightMax, bool LimitResult);
        /// <summary>
        /// CheckOwnership and CheckOwnershipArrivalDeparture share the OFF_Id, CUS_Id, DEL_Id shape
        /// and both return bool.
        /// </summary>
        bool CheckOwnership(int OFF_Id, int CUS_Id, int DEL_Id);
        bool CheckOwnershipArrivalDeparture(int OFF_Id, int CUS_Id, int DEL_Id);
        /// <summary>
        /// Both print-flag calls take only OFF_Id and DEL_Id and return bool.
        /// </summary>
        bool SaveFreightBillWasPrinted(int OFF_Id, int DEL_Id);
        bool SavePackageLabelsWerePrinted(int OFF_Id, int DEL_Id);
    }
}
