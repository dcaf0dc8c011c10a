/*
 * Declares settings contracts for many record kinds. Most share one shape: GetNew, SetActive,
 * CheckDelete, Delete, ChangeOrder, ChangeOrderAlpha, Search and GetSingle, each taking OFF_Id
 * first plus an id with the record's own prefix, and a void Save of the model. Several also add a
 * SetDefault that returns a list. ITerminology, IUserOfficeSetting and IShipmentChangeElement
 * depart from that shape, and ISystemSettings adds calls that take no OFF_Id. Every interface
 * inherits Nics.Module.IFModule and ICommonTransaction, so an implementer must meet those
 * contracts as well.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.DispatchSettings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
    /// <summary>
    /// WebStyleSheet records are keyed by WSS_Id under an OFF_Id.
    /// </summary>
    public interface IWebStyleSheet : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        /// <summary>
        /// GetNew takes no WSS_Id, only OFF_Id, and returns a WebStyleSheet instance.
        /// </summary>
        WebStyleSheet GetNew(int OFF_Id);

        /// <summary>
        /// SetDefault returns a List&lt;WebStyleSheet&gt; rather than a bool or void, so this write
        /// hands a collection back.
        /// </summary>
        List<WebStyleSheet> SetDefault(int OFF_Id, int WSS_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int WSS_Id, bool WSS_Active);
        /// <summary>
        /// CheckDelete and Delete take the same arguments and both return bool, so the same id can
        /// be passed to each.
        /// </summary>
        bool CheckDelete(int OFF_Id, int WSS_Id);
        bool Delete(int OFF_Id, int WSS_Id);

        /// <summary>
        /// ChangeOrder takes one WSS_Id and an Up flag, whereas ChangeOrderAlpha takes no record id
        /// at all, only OFF_Id and a falling flag.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int WSS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        /// <summary>
        /// Search narrows by the activeOnly flag and returns a List&lt;WebStyleSheet&gt;.
        /// </summary>
        List<WebStyleSheet> Search(int OFF_Id, bool activeOnly);
        WebStyleSheet GetSingle(int OFF_Id, int WSS_Id);

        void Save(WebStyleSheet mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as IWebStyleSheet, keyed by QUS_Id.
    /// </summary>
    public interface IQuerySetSettings : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        QuerySet GetNew(int OFF_Id);

        List<QuerySet> SetDefault(int OFF_Id, int QUS_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int QUS_Id, bool QUS_Active);
        bool CheckDelete(int OFF_Id, int QUS_Id);
        bool Delete(int OFF_Id, int QUS_Id);

        bool ChangeOrder(int OFF_Id, int QUS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<QuerySet> Search(int OFF_Id, bool activeOnly);
        QuerySet GetSingle(int OFF_Id, int QUS_Id);

        void Save(QuerySet mod);

        #endregion Other methods
    }

    /// <summary>
    /// Only GetNew, Search, GetSingle and Save are declared for ShipmentChangeElement, with no
    /// SetActive, ordering or delete member.
    /// </summary>
    public interface IShipmentChangeElement : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        ShipmentChangeElement GetNew(int OFF_Id);

        #endregion CRUD

        #region Other methods

        List<ShipmentChangeElement> Search(int OFF_Id, bool activeOnly);
        ShipmentChangeElement GetSingle(int OFF_Id, int SCE_Id);

        void Save(ShipmentChangeElement mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the common lifecycle members but no SetDefault.
    /// </summary>
    public interface IWebLogonTimeGroup : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        WebLogonTimeGroup GetNew(int OFF_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int wlg_Id, bool wlg_Active);
        bool ChangeOrder(int OFF_Id, int WLG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool CheckDelete(int OFF_Id, int wlg_Id);
        bool Delete(int OFF_Id, int wlg_Id);

        List<WebLogonTimeGroup> Search(int OFF_Id, bool activeOnly);
        WebLogonTimeGroup GetSingle(int OFF_Id, int wlg_Id);

        void Save(WebLogonTimeGroup mod);

        #endregion Other methods
    }

    /// <summary>
    /// The CRUD region here is empty, and only Save takes OFF_Id.
    /// </summary>
    public interface ITerminology : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        #endregion CRUD

        #region Other methods

        /// <summary>
        /// A value is identified by three arguments, DTU_Tag, DTU_Format and DTU_DTT_Id, rather
        /// than by a single numeric id.
        /// </summary>
        bool DeleteUserValue(string DTU_Tag, string DTU_Format, int DTU_DTT_Id);

        /// <summary>
        /// Save takes the same three identifying arguments plus OFF_Id and DTU_Value, and returns
        /// bool rather than void.
        /// </summary>
        bool Save(int OFF_Id, string DTU_Tag, string DTU_Format, int DTU_DTT_Id, string DTU_Value);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as IWebLogonTimeGroup, keyed by TFR_Id, with no SetDefault.
    /// </summary>
    public interface ITimeFailureReason : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        TimeFailureReason GetNew(int OFF_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int TFR_Id, bool TFR_Active);
        bool CheckDelete(int OFF_Id, int TFR_Id);
        bool Delete(int OFF_Id, int TFR_Id);
        bool ChangeOrder(int OFF_Id, int TFR_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<TimeFailureReason> Search(int OFF_Id, bool activeOnly);
        TimeFailureReason GetSingle(int OFF_Id, int TFR_Id);

        void Save(TimeFailureReason mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as IWebStyleSheet, keyed by WOT_Id.
    /// </summary>
    public interface IWorkType : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        WorkType GetNew(int OFF_Id);

        List<WorkType> SetDefault(int OFF_Id, int WOT_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int WOT_Id, bool WOT_Active);
        bool CheckDelete(int OFF_Id, int WOT_Id);
        bool Delete(int OFF_Id, int WOT_Id);
        bool ChangeOrder(int OFF_Id, int WOT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<WorkType> Search(int OFF_Id, bool activeOnly);
        WorkType GetSingle(int OFF_Id, int WOT_Id);

        void Save(WorkType mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as IWebStyleSheet, keyed by TST_Id.
    /// </summary>
    public interface ITripStatus : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        TripStatus GetNew(int OFF_Id);

        List<TripStatus> SetDefault(int OFF_Id, int TST_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int TST_Id, bool TST_Active);
        bool CheckDelete(int OFF_Id, int TST_Id);
        bool Delete(int OFF_Id, int TST_Id);
        bool ChangeOrder(int OFF_Id, int TST_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<TripStatus> Search(int OFF_Id, bool activeOnly);
        TripStatus GetSingle(int OFF_Id, int TST_Id);

        void Save(TripStatus mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the common lifecycle members with no SetDefault, plus calls that take no OFF_Id.
    /// </summary>
    public interface ISystemSettings : Nics.Module.IFModule, Cyritia.Main.ServerProxy.Interfaces.ICommonTransaction
    {
        #region CRUD

        SystemSetting GetNew(int OFF_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int SYS_Id, bool SYS_Active);
        bool CheckDelete(int OFF_Id, int SYS_Id);
        bool Delete(int OFF_Id, int SYS_Id);
        bool ChangeOrder(int OFF_Id, int SYS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<SystemSetting> Search(int OFF_Id, bool activeOnly);
        /// <summary>
        /// GetSingle takes only OFF_Id and no SYS_Id, so the OFF_Id alone selects the SystemSetting
        /// it returns.
        /// </summary>
        SystemSetting GetSingle(int OFF_Id);

        /// <summary>
        /// GetTimeZoneId and IsAzureSQLServer take no arguments, so their results cannot depend on
        /// an office passed in.
        /// </summary>
        string GetTimeZoneId();

        bool IsAzureSQLServer();

        void Save(SystemSetting mod);


        /// <summary>
        /// Takes the two SYS_ values directly, with no OFF_Id or SYS_Id, unlike Save, which takes
        /// the whole model.
        /// </summary>
        bool SetUpdateServerAndDownloadFolder(string SYS_UpdateServer, string SYS_UpdateDownloadFolder);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as ITimeFailureReason, keyed by STG_Id.
    /// </summary>
    public interface IServiceTimeGroup : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        ServiceTimeGroup GetNew(int OFF_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int STG_Id, bool STG_Active);
        bool CheckDelete(int OFF_Id, int STG_Id);
        bool Delete(int OFF_Id, int STG_Id);
        bool ChangeOrder(int OFF_Id, int STG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ServiceTimeGroup> Search(int OFF_Id, bool activeOnly);
        ServiceTimeGroup GetSingle(int OFF_Id, int STG_Id);

        void Save(ServiceTimeGroup mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as IWebStyleSheet, keyed by ZDC_Id.
    /// </summary>
    public interface IZoneDirectionCode : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        ZoneDirectionCode GetNew(int OFF_Id);

        List<ZoneDirectionCode> SetDefault(int OFF_Id, int ZDC_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int ZDC_Id, bool ZDC_Active);
        bool CheckDelete(int OFF_Id, int ZDC_Id);
        bool Delete(int OFF_Id, int ZDC_Id);
        bool ChangeOrder(int OFF_Id, int ZDC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ZoneDirectionCode> Search(int OFF_Id, bool activeOnly);
        ZoneDirectionCode GetSingle(int OFF_Id, int ZDC_Id);

        void Save(ZoneDirectionCode mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as ITimeFailureReason, keyed by RPA_Id.
    /// </summary>
    public interface IResourcePriceAccess : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        ResourcePriceAccess GetNew(int OFF_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int RPA_Id, bool RPA_Active);
        bool CheckDelete(int OFF_Id, int RPA_Id);
        bool Delete(int OFF_Id, int RPA_Id);
        bool ChangeOrder(int OFF_Id, int RPA_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ResourcePriceAccess> Search(int OFF_Id, bool activeOnly);
        ResourcePriceAccess GetSingle(int OFF_Id, int RPA_Id);

        void Save(ResourcePriceAccess mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has no GetNew or SetDefault, and Save and GetSingle are declared after the CRUD region.
    /// </summary>
    public interface IShipmentType : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        bool SetActive(int OFF_Id, int REG_Id, bool REG_Active);
        bool CheckDelete(int OFF_Id, int REG_Id);
        bool Delete(int OFF_Id, int REG_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int REG_Id, bool up);
        List<ShipmentType> Search(int OFF_Id, bool activeOnly);
        #endregion
        void Save(ShipmentType mod);


        ShipmentType GetSingle(int OFF_Id, int STY_Id);
    }


    /// <summary>
    /// Has no lifecycle members. Every method takes OFF_Id and, except
    /// DeleteUserFreightBillPrinter, a USR_Id, and every write returns bool.
    /// </summary>
    public interface IUserOfficeSetting : Nics.Module.IFModule, ICommonTransaction
    {
        #region Other methods

        /// <summary>
        /// Returns a Dictionary&lt;int, string&gt;, so each int key appears once.
        /// </summary>
        Dictionary<int, string> GetUserFreightBillPrinters(int OFF_Id, int USR_Id);

        bool SaveOrderSetting(int OFF_Id, int USR_Id, int OSE_Id);

        bool SaveRegionSetting(int OFF_Id, int USR_Id, int REG_Id);

        /// <summary>
        /// UOS_DispatchRegions is passed as one string rather than as an array of ids.
        /// </summary>
        bool SaveDispatchRegions(int OFF_Id, int USR_Id, string UOS_DispatchRegions);

        /// <summary>
        /// Latitude, longitude and zoom are decimal, followed by seven bool flags. Because the
        /// flags share one type, swapping two of them still compiles, so named arguments at call
        /// sites guard the order.
        /// </summary>
        bool SaveMapSetting(int OFF_Id, int USR_Id, decimal UOS_Latitude, decimal UOS_Longitude, decimal UOS_ZoomLevel, bool UOS_CenterResource, bool UOS_DispatchMapShowAddressSortOrder, bool UOS_DispatchMapShowAddressDescr, bool UOS_DispatchMapShowAddressLines, bool UOS_DispatchMapShowAddressDelayIndicators, bool UOS_DispatchMapShowAddressEta, bool UOS_DispatchMapShowAddressPickupDeliveryIndicators);

        /// <summary>
        /// The three printer values are plain strings taken in a fixed order.
        /// </summary>
        bool SavePrinterSetting(int OFF_Id, int USR_Id, string UOS_FreightBillPrinter, string UOS_PackageLabelPrinter, string UOS_AssignmentListPrinter);

        bool SaveDispatchSetting(int OFF_Id, int USR_Id, int SWG_Id);

        bool SaveOrderCheckSettingsOrder(int OFF_Id, int USR_Id, int OCS_Id_Order);

        bool SaveOrderCheckSettingsConsolidation(int OFF_Id, int USR_Id, int OCS_Id_Consolidation);

        bool SaveOrderCheckSettingsPriceItemCost(int OFF_Id, int USR_Id, int OCS_Id_PriceItemCost);

        /// <summary>
        /// SFI_Id here and ROS_Id in SaveRoutingSetting are int?, so null can be passed; the other
        /// Save methods in this interface take plain ints.
        /// </summary>
        bool SaveDispatchFilter(int OFF_Id, int USR_Id, int? SFI_Id);

        bool SaveRoutingSetting(int OFF_Id, int USR_Id, int? ROS_Id);

        /// <summary>
        /// Adding takes the printer as a string with a USR_Id, while deleting takes only a UFP_Id,
        /// so removal needs that id rather than the printer string.
        /// </summary>
        bool AddUserFreightBillPrinter(int OFF_Id, int USR_Id, string printer);
        bool DeleteUserFreightBillPrinter(int OFF_Id, int UFP_Id);

        #endregion Other methods
    }

    /// <summary>
    /// Has the full lifecycle set including SetDefault, plus SaveColumn.
    /// </summary>
    public interface IRouteOptimizerSetting : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        RouteOptimizerSetting GetNew(int OFF_Id);

        List<RouteOptimizerSetting> SetDefault(int OFF_Id, int ROS_Id);
        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int ROS_Id, bool ROS_Active);
        bool CheckDelete(int OFF_Id, int ROS_Id);
        bool Delete(int OFF_Id, int ROS_Id);
        /// <summary>
        /// SaveColumn returns an int, and ROO_ROS_Id links a column row to a ROS_Id. It has the
        /// same shape as IPriceItemSetting.SaveColumn without the double-check flag.
        /// </summary>
        int SaveColumn(int OFF_Id, int ROO_Id, int ROO_ROC_Id, int ROO_ROS_Id, int ROO_Order, int ROO_Width);
        bool ChangeOrder(int OFF_Id, int ROS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<RouteOptimizerSetting> Search(int OFF_Id, bool activeOnly);
        RouteOptimizerSetting GetSingle(int OFF_Id, int ROS_Id);

        void Save(RouteOptimizerSetting mod);

        #endregion Other methods
    }

    /// <summary>
    /// Has the same member set as IWebStyleSheet, keyed by SHS_Id.
    /// </summary>
    public interface IScheduleSetting : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        ScheduleSetting GetNew(int OFF_Id);

        List<ScheduleSetting> SetDefault(int OFF_Id, int SHS_Id);

        #endregion CRUD

        #region Other methods

        bool SetActive(int OFF_Id, int SHS_Id, bool SHS_Active);
        bool CheckDelete(int OFF_Id, int SHS_Id);
        bool Delete(int OFF_Id, int SHS_Id);
        bool ChangeOrder(int OFF_Id, int SHS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ScheduleSetting> Search(int OFF_Id, bool activeOnly);
        ScheduleSetting GetSingle(int OFF_Id, int SHS_Id);

        void Save(ScheduleSetting mod);

        #endregion Other methods
    }



    /// <summary>
    /// Has the full lifecycle set keyed by POT_Id, plus an export call outside the regions.
    /// </summary>
    public interface IProofOfDeliveryType : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD
        PodType GetNew(int OFF_Id);
        List<PodType> SetDefault(int OFF_Id, int POT_Id);
        #endregion CRUD
        #region OTHER METHODS

        bool SetActive(int OFF_Id, int POT_Id, bool POT_Active);
        bool CheckDelete(int OFF_Id, int POT_Id);
        bool Delete(int OFF_Id, int POT_Id);
        bool ChangeOrder(int OFF_Id, int POT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<PodType> Search(int OFF_Id, bool activeOnly);
        PodType GetSingle(int OFF_Id, int POT_Id);

        void Save(PodType mod);
        #endregion
        /// <summary>
        /// Returns a DataSet rather than a List&lt;PodType&gt; and takes only OFF_Id, so it has no
        /// activeOnly filter as Search does.
        /// </summary>
        DataSet GetAllForExcelExport(int OFF_Id);
    }
    /// <summary>
    /// Has the lifecycle set keyed by PTL_Id, without an export method.
    /// </summary>
    public interface IProofOfDeliveryTimeLimit : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD

        PodTimeLimit GetNew(int OFF_Id);
        List<PodType> SetDefault(int OFF_Id, int PTL_Id);
        #endregion CRUD

        #region OTHER METHODS

        bool SetActive(int OFF_Id, int PTL_Id, bool PTL_Active);
        bool CheckDelete(int OFF_Id, int PTL_Id);
        bool Delete(int OFF_Id, int PTL_Id);
        bool ChangeOrder(int OFF_Id, int PTL_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<PodTimeLimit> Search(int OFF_Id, bool activeOnly);
        PodTimeLimit GetSingle(int OFF_Id, int PTL_Id);

        void Save(PodTimeLimit mod);
        #endregion
    }
}
