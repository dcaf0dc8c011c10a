/*
 * Serves the customer portal's delivery queries and updates, each through a single stored
 * procedure call on IDatabaseAccess. The read methods return DataSets. GetCurrentNew and
 * GetArrivingDepartingCurrent return null without querying when OFF_Id is 0. The write methods
 * record a rating, a rating comment, or that a freight bill or package labels were printed. The
 * ownership checks and the print flags reduce a scalar to a bool that is true only when the value
 * is above zero. Most lookups run with ExecuteSettings.ReadOnly set.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class Delivery(IDatabaseAccess databaseAccess) : IDelivery, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet? GetCurrentNew(
            int OFF_Id,
            int CUS_Id,
            int CRE_Id,
            int SUP_Id,
            int SCO_Id,
            int VHC_Id,
            int EMP_Id,
            int HUB_Id,
            int IOS_Id,
            int STY_Id,
            bool IncludeAll,
            bool pending)
    {
        // An OFF_Id of 0 returns null before any database call, so callers must handle a null
        // DataSet as well as an empty one.
        if (OFF_Id == 0) return null;
        // Only STY_Id is wrapped in NullIfZeroOrEmpty; the other ids, including zeros, go to the
        // procedure as given.
        return _databaseAccess.ExecuteDataSet("k2_inet_del_shi_get_current",
               "OFF_Id", OFF_Id,
               "CUS_Id", CUS_Id,
               "CRE_Id", CRE_Id,
               "SUP_Id", SUP_Id,
               "SCO_Id", SCO_Id,
               "VHC_Id", VHC_Id,
               "EMP_Id", EMP_Id,
               "HUB_Id", HUB_Id,
               "IOS_Id", IOS_Id,
               "STY_Id", _databaseAccess.NullIfZeroOrEmpty(STY_Id),
               "IncludeAll", IncludeAll,
               "pending", pending);
    }

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet? GetArrivingDepartingCurrent(
            int OFF_Id,
            int CUS_Id,
            int CRE_Id,
            int IOS_Id)
    {
        // Uses the same null guard on OFF_Id as GetCurrentNew.
        if (OFF_Id == 0) return null;

        // Runs with ReadOnly set, as do SearchNew and both ownership checks.
        return _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true }, "k2_inetc_del_get_arriving_departing_current",
               "OFF_Id", OFF_Id,
               "CUS_Id", CUS_Id,
               "CRE_Id", CRE_Id,
               "IOS_Id", IOS_Id);
    }

    /// <summary>
    /// The rating date comes from Time.Now at the moment of the call and is not supplied by the
    /// caller. The bool is whatever ExecuteNonQuery returns.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool UpdateDeliveryRating(int OFF_Id, int DEL_Id, int DEL_Rating)
       => _databaseAccess.ExecuteNonQuery("k2_inet_update_delivery_rating",
           "OFF_Id", OFF_Id,
           "DEL_Id", DEL_Id,
           "DEL_Rating", DEL_Rating,
           "DEL_RatingDate", Time.Now);

    /// <summary>
    /// Stores only the comment and sends no date, unlike UpdateDeliveryRating.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool UpdateDeliveryRatingComment(int OFF_Id, int DEL_Id, string DEL_RatingComment)
       => _databaseAccess.ExecuteNonQuery("k2_inet_update_delivery_rating_comment",
           "OFF_Id", OFF_Id,
           "DEL_Id", DEL_Id,
           "DEL_RatingComment", DEL_RatingComment);

    /// <summary>
    /// Forwards every filter to k2_inet_del_search. Only DEL_Id is wrapped in NullIfZeroOrEmpty;
    /// the nullable strings, InvoiceNo and the weight bounds go through as null when the caller
    /// leaves them unset. Each value is paired with its parameter name, so the order inside the
    /// call need not match the signature.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet SearchNew(
            int OFF_Id,
            int CUS_Id,
            int CRE_Id,
            int IOS_Id,
            int DEL_Id,
            DateTime DateFrom,
            DateTime DateTo,
            bool UseCreateDate,
            string CustomerReference,
            string? SenderCity,
            string? ReceiverCity,
            string ProjectNumber,
            string CustomerProject,
            string SenderReference,
            string ReceiverReference,
            string FreightBill,
            string PackageId,
            int? InvoiceNo,
            string From,
            string To,
            string GoodsType,
            string? ExtraId1,
            string? ExtraId2,
            string? ExtraId3,
            string? ExtraId4,
            string? ExtraId5,
            string? ExtraId1PriceItem,
            decimal? WeightMin,
            decimal? WeightMax)
       => _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true }, "k2_inet_del_search",
               "OFF_Id", OFF_Id,
               "CUS_Id", CUS_Id,
               "CRE_Id", CRE_Id,
               "IOS_Id", IOS_Id,
               "DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id),
               "DateFrom", DateFrom,
               "DateTo", DateTo,
               "UseCreateDate", UseCreateDate,
               "CustomerReference", CustomerReference,
               "ProjectNumber", ProjectNumber,
               "CustomerProject", CustomerProject,
               "SenderReference", SenderReference,
               "ReceiverReference", ReceiverReference,
               "FreightBill", FreightBill,
               "InvoiceNo", InvoiceNo,
               "PackageId", PackageId,
               "From", From,
               "To", To,
               "SenderCity", SenderCity,
               "ReceiverCity", ReceiverCity,
               "GoodsType", GoodsType,
               "ExtraId1", ExtraId1,
               "ExtraId2", ExtraId2,
               "ExtraId3", ExtraId3,
               "ExtraId4", ExtraId4,
               "ExtraId5", ExtraId5,
               "ExtraId1PriceItem", ExtraId1PriceItem,
               "WeightMin", WeightMin,
               "WeightMax", WeightMax);

    /// <summary>
    /// The scalar is converted to an int, and the result is true only when that int is above zero.
    /// A procedure result of 1 gives true, and 0 gives false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool CheckOwnership(int OFF_Id, int CUS_Id, int DEL_Id)
        => Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar(new ExecuteSettings { ReadOnly = true }, "k2_inetc_del_check_ownership",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "DEL_Id", DEL_Id)) > 0;

    /// <summary>
    /// Uses the same conversion and comparison as CheckOwnership against the arrival/departure
    /// procedure, so keep the two in step if the rule changes.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool CheckOwnershipArrivalDeparture(int OFF_Id, int CUS_Id, int DEL_Id)
        => Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar(new ExecuteSettings { ReadOnly = true }, "k2_inetc_del_check_ownership_arrival_departure",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "DEL_Id", DEL_Id)) > 0;

    /// <summary>
    /// Reports success as a scalar above zero rather than using ExecuteNonQuery's bool, and
    /// converts it the same way as the ownership checks.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool SaveFreightBillWasPrinted(int OFF_Id, int DEL_Id)
        => Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar("k2_inetc_del_save_freightbill_printed",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id)) > 0;

    /// <summary>
    /// Follows the same pattern as SaveFreightBillWasPrinted, for package labels.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool SavePackageLabelsWerePrinted(int OFF_Id, int DEL_Id)
        => Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar("k2_inetc_del_save_package_labels_printed",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id)) > 0;
}
