/*
 * Reads and writes internet order settings and their child rows through the injected
 * IDatabaseAccess. Each database operation is one named call, with its arguments given as
 * alternating name and value pairs. Search and SetDefault both turn the first result table into a
 * list through FillModelList. GetSingle reads a four-table result into one setting plus its search
 * column control settings, element actives and extra menus. Save writes the setting first, then
 * uses the id it gets back to save or delete each child according to its SaveAction. Every
 * operation method carries a MethodAccess attribute for Web_Utstillerkonfigurasjoner: View for
 * GetNew, Search and GetSingle, Full for CheckDelete and Delete, and Edit for the rest.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// Keeps no state besides the database access object; the OFF_Id each call works on comes in
    /// with the arguments or with the model passed to Save.
    /// </summary>
    public class InternetOrderSetting: IEditorDataAccess, IInternetOrderSetting, IDatabaseAccesssProperty
    {
        #region IDatabaseAccess
        /// <summary>
        /// Set once in the constructor and never replaced, so every call on this instance uses the
        /// same database access object.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Exposes the same instance for IDatabaseAccesssProperty; the methods in this class go
        /// through this property rather than the field.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        #endregion

        /// <summary>
        /// Stores the given object without checking it, so a null only shows up as a
        /// NullReferenceException on the first database call.
        /// </summary>
        public InternetOrderSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #region IInternetOrderSetting
        /// <summary>
        /// Builds a setting in memory with only OFF_Id filled in; nothing is read from or written
        /// to the database, and all other properties keep whatever defaults the model gives them.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.View)]
        public Cyritia.Main.Model.InternetOrderSetting GetNew(int OFF_Id)
        {
            return new Cyritia.Main.Model.InternetOrderSetting () { OFF_Id = OFF_Id };
        }

        /// <summary>
        /// Returns the rows of the first result table mapped by FillModelList, the same mapping
        /// Search uses, so callers get the list in the same shape as a search result.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.Edit)]
        public List<Cyritia.Main.Model.InternetOrderSetting> SetDefault(int OFF_Id, int IOS_Id)
        {
            // The settings the procedure returns are loaded into the list that is returned.
            var ds = DatabaseAccess.ExecuteDataSet(
                    "k2_ios_set_default",
                "OFF_Id", OFF_Id,
                "IOS_Id", IOS_Id
            );
            // An empty first table yields an empty list; a result with no tables makes
            // FillModelList throw on Tables[0].
            return FillModelList(ds);
        }

        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.Edit)]
        public bool SetActive(int OFF_Id, int IOS_Id, bool IOS_Active)
        {
            return false;
        }

        /// <summary>
        /// Asks k2_ios_check_delete for a single value and returns true only when
        /// Util.CheckForNullInteger turns it into 0; for example, a returned 0 gives true and a
        /// returned 2 gives false. Delete does not call this itself, so callers that want the check
        /// must run it first.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.Full)]
        public bool CheckDelete(int OFF_Id, int IOS_Id)
        {
            return Util.CheckForNullInteger(
                DatabaseAccess.ExecuteScalar(
                    "k2_ios_check_delete",
                    "OFF_Id", OFF_Id,
                    "IOS_Id", IOS_Id
                )) == 0;
        }

        /// <summary>
        /// Passes both ids to k2_ios_delete and returns the bool from ExecuteNonQuery unchanged;
        /// this method makes no separate calls for the child rows that Save writes.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.Full)]
        public bool Delete(int OFF_Id, int IOS_Id)
        {            
            return DatabaseAccess.ExecuteNonQuery(
                    "k2_ios_delete",
                    "OFF_Id", OFF_Id,
                    "IOS_Id", IOS_Id
                );
        }

        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.Edit)]
        public bool ChangeOrder(int OFF_Id, int IOS_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.Edit)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        /// <summary>
        /// Passes activeOnly straight to k2_ios_get_all, so any filtering on it happens in the
        /// database call. Rows are mapped with LoadAsSearchResult, not the Load that GetSingle
        /// uses.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.View)]
        public List<Cyritia.Main.Model.InternetOrderSetting> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = DatabaseAccess.ExecuteDataSet(
                    "k2_ios_get_all",
                    "OFF_Id", OFF_Id, 
                    "activeOnly", activeOnly
                );
            // Always returns a list, possibly empty, never null, unlike MailSearch.Search.
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table of the set; each row becomes a new model filled by
        /// LoadAsSearchResult and is added in row order. Search and SetDefault share this method,
        /// so both return the same shape.
        /// </summary>
        private static List<Cyritia.Main.Model.InternetOrderSetting> FillModelList(DataSet ds)
        {
            var mods = new List<Cyritia.Main.Model.InternetOrderSetting>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // A fresh instance per row, so no loaded values carry over from one row to the
                // next.
                Cyritia.Main.Model.InternetOrderSetting mode = new Cyritia.Main.Model.InternetOrderSetting();
                mode.LoadAsSearchResult(row);
                mods.Add(mode);
            }
            return mods;
        }

        /// <summary>
        /// Expects the result of k2_ios_get_single to hold four tables in a fixed order: the
        /// setting itself, then its search column control settings, element actives and extra
        /// menus. Table indexes are positional, so changing the order of result sets in the
        /// database call changes which table feeds which collection, or causes an index error.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.View)]
        public Cyritia.Main.Model.InternetOrderSetting GetSingle(int OFF_Id, int IOS_Id)
        {
            DataSet ds = DatabaseAccess.ExecuteDataSet(
                    "k2_ios_get_single",
                    "OFF_Id", OFF_Id,
                    "IOS_Id", IOS_Id
                );
            var ios = new Cyritia.Main.Model.InternetOrderSetting();
            // An IOS_Id of 0 means a new setting: table 0 is not read and only OFF_Id is set.
            // Tables 1 to 3 are still read, so the database call must return all four tables even
            // then, and any rows in them are attached to the new model.
            if (IOS_Id == 0)
            {
                ios.OFF_Id = OFF_Id;
            }
            else
            {
                // For a nonzero id, the first row of table 0 is loaded; if no row came back,
                // Rows[0] throws IndexOutOfRangeException rather than returning null.
                ios.Load(ds.Tables[0].Rows[0]);
            }

            // Each row becomes a separate child model added to a collection the model must already
            // provide, since none of the three collections is created here.
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                var m = new InternetOrderSearchColumnControlSetting();
                m.Load(row);
                ios.InternetOrderSearchColumnControlSettingsIncluded.Add(m);
            }

            foreach (DataRow row in ds.Tables[2].Rows)
            {
                var m = new InternetOrderElementActive();
                m.Load(row);
                ios.InternetOrderElementActivesIncluded.Add(m);
            }

            foreach (DataRow row in ds.Tables[3].Rows)
            {
                var m = new InternetExtraMenu();
                m.Load(row);
                ios.InternetExtraMenus.Add(m);
            }

            return ios;
        }

        /// <summary>
        /// Writes the setting in one k2_ios_save call and stores the returned id in mod.IOS_Id,
        /// then walks the three child collections. The order matters: for a new setting, the
        /// children can only receive ISS_IOS_Id, IOA_IOS_Id and IEM_IOS_Id once the parent id is
        /// known. The model is changed in place, so the caller sees new and reset ids after the
        /// call; nothing is returned.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Web_Utstillerkonfigurasjoner, ACL_AccessLevel.Edit)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.InternetOrderSetting mod)
        {
            // The scalar is unboxed with a direct int cast, so a null or non-int result throws
            // instead of defaulting. Each model property is passed under a parameter name that
            // must match the database call, so a new setting field needs its pair added here. Only
            // IOS_WSS_Id and IOS_IMG_Id_VehicleIcon go through NullIfZeroOrEmpty; all other values
            // are passed as they are.
            mod.IOS_Id = (int)DatabaseAccess.ExecuteScalar(
                "k2_ios_save",
                "OFF_Id", mod.OFF_Id,
                "IOS_Id", mod.IOS_Id,
                "IOS_WSS_Id", DatabaseAccess.NullIfZeroOrEmpty(mod.IOS_WSS_Id),
                "IOS_StartupPageRefreshInterval", mod.IOS_StartupPageRefreshInterval,
                "IOS_DaysAvailableForSearch", mod.IOS_DaysAvailableForSearch,
                "IOS_IMG_Id_VehicleIcon", DatabaseAccess.NullIfZeroOrEmpty(mod.IOS_IMG_Id_VehicleIcon),
                "IOS_SearchResultLimit", mod.IOS_SearchResultLimit,
                "IOS_MaxDepth", mod.IOS_MaxDepth,
                "IOS_MaxWidth", mod.IOS_MaxWidth,
                "IOS_MaxHeight", mod.IOS_MaxHeight,
                "IOS_Name", mod.IOS_Name,
                "IOS_Descr", mod.IOS_Descr,
                "IOS_WelcomeText", mod.IOS_WelcomeText,
                "IOS_EmailAddressOnCreation", mod.IOS_EmailAddressOnCreation,
                "IOS_OfficeNotificationOnCreation", mod.IOS_OfficeNotificationOnCreation,
                "IOS_ShowInvoicePaymentStatus", mod.IOS_ShowInvoicePaymentStatus,
                "IOS_ShowTerminalAddresses", mod.IOS_ShowTerminalAddresses,
                "IOS_ShowResource", mod.IOS_ShowResource,
                "IOS_ShowSecondaryResource", mod.IOS_ShowSecondaryResource,
                "IOS_ShowNotification", mod.IOS_ShowNotification,
                "IOS_ShowPrices", mod.IOS_ShowPrices,
                "IOS_ShowPriceRows", mod.IOS_ShowPriceRows,
                "IOS_ShowPriceIncludingTax", mod.IOS_ShowPriceIncludingTax,
                "IOS_ShowPriceIncludingFuelExtra", mod.IOS_ShowPriceIncludingFuelExtra,
                "IOS_ShowPriceIncludingCurrencyExtra", mod.IOS_ShowPriceIncludingCurrencyExtra,
                "IOS_ShowCalculatedEmissionEstimate", mod.IOS_ShowCalculatedEmissionEstimate,
                "IOS_ShowEmissionForecast", mod.IOS_ShowEmissionForecast,
                "IOS_AddAttachments", mod.IOS_AddAttachments,
                "IOS_DisablePackageTypeEditing", mod.IOS_DisablePackageTypeEditing,
                "IOS_ShowAttachments", mod.IOS_ShowAttachments,
                "IOS_ShowFreightBill", mod.IOS_ShowFreightBill,
                "IOS_ShowPackageLabel", mod.IOS_ShowPackageLabel,
                "IOS_EnableDownloadReports", mod.IOS_EnableDownloadReports,
                "IOS_ShowTimes", mod.IOS_ShowTimes,
                "IOS_ShowMapInPreview", mod.IOS_ShowMapInPreview,
                "IOS_ShowTTInformation", mod.IOS_ShowTTInformation,
                "IOS_ShowBlankLandingPage", mod.IOS_ShowBlankLandingPage,
                "IOS_ConvertToUpperCase", mod.IOS_ConvertToUpperCase,
                "IOS_ShowRouteSuggestions", mod.IOS_ShowRouteSuggestions,
                "IOS_ShowShipmentAddresses", mod.IOS_ShowShipmentAddresses,
                "IOS_ShowPackageDimensionsInCm", mod.IOS_ShowPackageDimensionsInCm,
                "IOS_CustomerAsSenderOnCreation", mod.IOS_CustomerAsSenderOnCreation,
                "IOS_MainPriceCheckOnCreation", mod.IOS_MainPriceCheckOnCreation,
                "IOS_GeneratePackageId", mod.IOS_GeneratePackageId,
                "IOS_GenerateFreightBillNumber", mod.IOS_GenerateFreightBillNumber,
                "IOS_CreatePackages", mod.IOS_CreatePackages,
                "IOS_CreatePackageRow", mod.IOS_CreatePackageRow,
                "IOS_RequirePriceItem", mod.IOS_RequirePriceItem,
                "IOS_CreateCustomerGenerateNumber", mod.IOS_CreateCustomerGenerateNumber,
                "IOS_CreateCustomerCopyNumberToCode", mod.IOS_CreateCustomerCopyNumberToCode,
                "IOS_AllowOrder", mod.IOS_AllowOrder,
                "IOS_AllowAssignResource", mod.IOS_AllowAssignResource,
                "IOS_AllowCalculatePrice", mod.IOS_AllowCalculatePrice,
                "IOS_AllowMultiOrder", mod.IOS_AllowMultiOrder,
                "IOS_AllowSearch", mod.IOS_AllowSearch,
                "IOS_AllowAddresses", mod.IOS_AllowAddresses,
                "IOS_AllowChangeOrder", mod.IOS_AllowChangeOrder,
                "IOS_AllowInvoices", mod.IOS_AllowInvoices,
                "IOS_AllowPOD", mod.IOS_AllowPOD,
                "IOS_AllowMap", mod.IOS_AllowMap,
                "IOS_AllowSettings", mod.IOS_AllowSettings,
                "IOS_AllowUsers", mod.IOS_AllowUsers,
                "IOS_AllowArrivingDeparting", mod.IOS_AllowArrivingDeparting,
                "IOS_ResourceAllowOrder", mod.IOS_ResourceAllowOrder,
                "IOS_ResourceAllowAssignOnOrderCreate", mod.IOS_ResourceAllowAssignOnOrderCreate,
                "IOS_ResourceAllowAssignPriceItem", mod.IOS_ResourceAllowAssignPriceItem,
                "IOS_ResourceAllowChangeOrder", mod.IOS_ResourceAllowChangeOrder,
                "IOS_ResourceAllowCreateCustomer", mod.IOS_ResourceAllowCreateCustomer,
                "IOS_ResourceAllowChangeCustomer", mod.IOS_ResourceAllowChangeCustomer,
                "IOS_ResourceAllowPOD", mod.IOS_ResourceAllowPOD,
                "IOS_ResourceAllowStatistics", mod.IOS_ResourceAllowStatistics,
                "IOS_ResourceAllowBills", mod.IOS_ResourceAllowBills,
                "IOS_ResourceAllowChangeStatus", mod.IOS_ResourceAllowChangeStatus,
                "IOS_ResourceAllowShipmentCheck", mod.IOS_ResourceAllowShipmentCheck,
                "IOS_ResourceAllowShipmentDoNotCredit", mod.IOS_ResourceAllowShipmentDoNotCredit,
                "IOS_ResourceShowDeliveredBeforeToday", mod.IOS_ResourceShowDeliveredBeforeToday,
                "IOS_ResourceAllowChangeMessage", mod.IOS_ResourceAllowChangeMessage,
                "IOS_ResourceAllowVehicle", mod.IOS_ResourceAllowVehicle,
                "IOS_ResourceAllowEmployee", mod.IOS_ResourceAllowEmployee,
                "IOS_ResourceAllowMap", mod.IOS_ResourceAllowMap,
                "IOS_ResourceAllowSearch", mod.IOS_ResourceAllowSearch,
                "IOS_ResourceAllowSearchAll", mod.IOS_ResourceAllowSearchAll,
                "IOS_ResourceAllowShowLog", mod.IOS_ResourceAllowShowLog,
                "IOS_ResourceAllowShowUnconfirmed", mod.IOS_ResourceAllowShowUnconfirmed,
                "IOS_ResourceShowUnassignedShipments", mod.IOS_ResourceShowUnassignedShipments,
                "IOS_ResourceShowOrderInfo", mod.IOS_ResourceShowOrderInfo,
                "IOS_ResourceShowCustomerInfo", mod.IOS_ResourceShowCustomerInfo,
                "IOS_TTShowMap", mod.IOS_TTShowMap,
                "IOS_TTShowScanningPosition", mod.IOS_TTShowScanningPosition,
                "IOS_TTShowPackages", mod.IOS_TTShowPackages,
                "IOS_TTShowWeight", mod.IOS_TTShowWeight,
                "IOS_TTShowVolume", mod.IOS_TTShowVolume,
                "IOS_TTShowETA", mod.IOS_TTShowETA,
                "IOS_TTShowAutomaticETA", mod.IOS_TTShowAutomaticETA,
                "IOS_TTShowResource", mod.IOS_TTShowResource,
                "IOS_TTShowTrackingLog", mod.IOS_TTShowTrackingLog,
                "IOS_TTShowLogoInsteadOfSender", mod.IOS_TTShowLogoInsteadOfSender,
                "IOS_TTShowPodSignature", mod.IOS_TTShowPodSignature,
                "IOS_TTEnableCollapseMode", mod.IOS_TTEnableCollapseMode,
                "IOS_TTHideReceiver", mod.IOS_TTHideReceiver,
                "IOS_TTShowNumberOfStops", mod.IOS_TTShowNumberOfStops,
                "IOS_TTAllowSignPod", mod.IOS_TTAllowSignPod,
                "IOS_TTShowTime", mod.IOS_TTShowTime,
                "IOS_TTShowLatestStatus", mod.IOS_TTShowLatestStatus,
                "IOS_TTShowFreightBill", mod.IOS_TTShowFreightBill,
                "IOS_TTShowDamages", mod.IOS_TTShowDamages,
                "IOS_TTShowAddressesAfterDelivered", mod.IOS_TTShowAddressesAfterDelivered,
                "IOS_TTShowAddresses", mod.IOS_TTShowAddresses,
                "IOS_TTShowAttachments", mod.IOS_TTShowAttachments,
                "IOS_TTMessage", mod.IOS_TTMessage,
                "IOS_TTCustomInfoMessage", mod.IOS_TTCustomInfoMessage,
                "IOS_TTDeliveryIdSearch", mod.IOS_TTDeliveryIdSearch,
                "IOS_TTFreightBillSearch", mod.IOS_TTFreightBillSearch,
                "IOS_TTPackageIdSearch", mod.IOS_TTPackageIdSearch,
                "IOS_TTSenderReferenceSearch", mod.IOS_TTSenderReferenceSearch,
                "IOS_TTReceiverReferenceSearch", mod.IOS_TTReceiverReferenceSearch,
                "IOS_TTGuidSearch", mod.IOS_TTGuidSearch,
                "IOS_TTExtraIdsSearch", mod.IOS_TTExtraIdsSearch,
                "IOS_TTIncludeUnknown", mod.IOS_TTIncludeUnknown,
                "IOS_TTShowCombinationOrder", mod.IOS_TTShowCombinationOrder,
                "IOS_PopupFreightBill", mod.IOS_PopupFreightBill,
                "IOS_PopupPackageLabel", mod.IOS_PopupPackageLabel,
                "IOS_ManualOrderDate", mod.IOS_ManualOrderDate,
                "IOS_SendConfirmationOnOrderCreate", mod.IOS_SendConfirmationOnOrderCreate,
                "IOS_SkipOrderPreview", mod.IOS_SkipOrderPreview,
                "IOS_CopyCustomerToReferenceCustomer", mod.IOS_CopyCustomerToReferenceCustomer,
                "IOS_CopyOrderDateToAddresses", mod.IOS_CopyOrderDateToAddresses,
                "IOS_EditCustomerProject", mod.IOS_EditCustomerProject,
                "IOS_PriceQueryShowPriceList", mod.IOS_PriceQueryShowPriceList,
                "IOS_PriceQueryShowServiceType", mod.IOS_PriceQueryShowServiceType,
                "IOS_PriceQueryShowVehicleType", mod.IOS_PriceQueryShowVehicleType,
                "IOS_PriceQueryShowPackages", mod.IOS_PriceQueryShowPackages,
                "IOS_PriceQueryShowPackageType", mod.IOS_PriceQueryShowPackageType,
                "IOS_PriceQueryShowWeight", mod.IOS_PriceQueryShowWeight,
                "IOS_PriceQueryShowVolume", mod.IOS_PriceQueryShowVolume,
                "IOS_PriceQueryShowArea", mod.IOS_PriceQueryShowArea,
                "IOS_PriceQueryShowLoadMeter", mod.IOS_PriceQueryShowLoadMeter,
                "IOS_PriceQueryShowExtraDimension1", mod.IOS_PriceQueryShowExtraDimension1,
                "IOS_PriceQueryShowExtraDimension2", mod.IOS_PriceQueryShowExtraDimension2,
                "IOS_PriceQueryShowExtraDimension3", mod.IOS_PriceQueryShowExtraDimension3,
                "IOS_PriceQueryShowExtraDimension4", mod.IOS_PriceQueryShowExtraDimension4,
                "IOS_PriceQueryShowExtraDimension5", mod.IOS_PriceQueryShowExtraDimension5,
                "IOS_PriceQueryShowLength", mod.IOS_PriceQueryShowLength,
                "IOS_PriceQueryShowWidth", mod.IOS_PriceQueryShowWidth,
                "IOS_PriceQueryShowHeight", mod.IOS_PriceQueryShowHeight,
                "IOS_PriceQueryShowDistance", mod.IOS_PriceQueryShowDistance,
                "IOS_PriceQueryShowDeliveryOptions", mod.IOS_PriceQueryShowDeliveryOptions,
                "IOS_PriceQueryShowZipCode", mod.IOS_PriceQueryShowZipCode,
                "IOS_PriceQueryShowCity", mod.IOS_PriceQueryShowCity,
                "IOS_PriceQueryShowCountry", mod.IOS_PriceQueryShowCountry,
                "IOS_ValidateInternetOrders", mod.IOS_ValidateInternetOrders,
                "IOS_EnableOrderChangeNotApproved", mod.IOS_EnableOrderChangeNotApproved,
                "IOS_EnableOrderChangeApproved", mod.IOS_EnableOrderChangeApproved,
                "IOS_EnableOrderChangeAssigned", mod.IOS_EnableOrderChangeAssigned,
                "IOS_EnableOrderChangePastAssigned", mod.IOS_EnableOrderChangePastAssigned,
                "IOS_EnableOrderChangeReadyForInvoicing", mod.IOS_EnableOrderChangeReadyForInvoicing,
                "IOS_EnableOrderRegisterBeforeDate", mod.IOS_EnableOrderRegisterBeforeDate,
                "IOS_CopySenderDateToOrderDate", mod.IOS_CopySenderDateToOrderDate,
                "IOS_LockServiceDates", mod.IOS_LockServiceDates,
                "IOS_EnableQuerySets", mod.IOS_EnableQuerySets,
                "IOS_EnablePreventOrder", mod.IOS_EnablePreventOrder,
                "IOS_EnableWebTemplates", mod.IOS_EnableWebTemplates,
                "IOS_AllowManualChangeOfAutomaticDimensions", mod.IOS_AllowManualChangeOfAutomaticDimensions,
                "IOS_DisallowSaveOrderWithoutPriceOnInternet", mod.IOS_DisallowSaveOrderWithoutPriceOnInternet
            );

            // The parent id is copied into each child before its SaveAction is checked, so even
            // children with neither action point at this setting in memory afterwards. There is no
            // try/catch, so an exception from any child call propagates and later children are not
            // processed.
            foreach (var iss in mod.InternetOrderSearchColumnControlSettingsIncluded)
            {
                iss.ISS_IOS_Id = mod.IOS_Id;
                // Only Save and Delete lead to a database call; any other SaveAction value leaves
                // the child's stored row untouched.
                switch (iss.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The current ISS_Id goes in and the returned id replaces it; for example,
                        // a child sent with ISS_Id 0 comes back with whatever id k2_ios_save_iss
                        // returns. Each child sends its own OFF_Id, not mod.OFF_Id, so children
                        // must carry the right OFF_Id before Save is called.
                        iss.ISS_Id = (int)DatabaseAccess.ExecuteScalar(
                                "k2_ios_save_iss",
                                "OFF_Id", iss.OFF_Id,
                                "ISS_Id", iss.ISS_Id,
                                "ISS_ISC_Id", iss.ISS_ISC_Id,
                                "ISS_IOS_Id", iss.ISS_IOS_Id,
                                "ISS_Order", iss.ISS_Order
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        DatabaseAccess.ExecuteNonQuery(
                                "k2_ios_delete_iss",
                                "OFF_Id", iss.OFF_Id,
                                "ISS_Id", iss.ISS_Id
                            );
                        // The child stays in the collection with its Delete action, so a second
                        // Save on the same model calls k2_ios_delete_iss again, this time with
                        // ISS_Id 0.
                        iss.ISS_Id = 0;
                        break;
                }
            }
            // Element actives follow the same pattern: the parent id is set first, then
            // IOA_Mandatory is sent on Save, or the row is deleted and IOA_Id is reset to 0.
            foreach (var ioa in mod.InternetOrderElementActivesIncluded)
            {
                ioa.IOA_IOS_Id = mod.IOS_Id;
                switch (ioa.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        ioa.IOA_Id = (int)DatabaseAccess.ExecuteScalar(
                                "k2_ios_save_ioa",
                                "OFF_Id", ioa.OFF_Id,
                                "IOA_Id", ioa.IOA_Id,
                                "IOA_IOE_Id", ioa.IOA_IOE_Id,
                                "IOA_IOS_Id", ioa.IOA_IOS_Id,
                                "IOA_Mandatory", ioa.IOA_Mandatory
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        DatabaseAccess.ExecuteNonQuery(
                                "k2_ios_delete_ioa",
                                "OFF_Id", ioa.OFF_Id,
                                "IOA_Id", ioa.IOA_Id
                            );
                        ioa.IOA_Id = 0;
                        break;
                }
            }

            // Extra menus use the same Save and Delete handling; IEM_Name and IEM_Url are sent on
            // every Save, and a deleted menu is left with IEM_Id 0.
            foreach (var iem in mod.InternetExtraMenus)
            {
                iem.IEM_IOS_Id = mod.IOS_Id;
                switch (iem.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        iem.IEM_Id = (int)DatabaseAccess.ExecuteScalar(
                                "k2_ios_save_iem",
                                "OFF_Id", iem.OFF_Id,
                                "IEM_Id", iem.IEM_Id,
                                "IEM_IOS_Id", iem.IEM_IOS_Id,
                                "IEM_Name", iem.IEM_Name,
                                "IEM_Url", iem.IEM_Url
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        DatabaseAccess.ExecuteNonQuery(
                                "k2_ios_delete_iem",
                                "OFF_Id", iem.OFF_Id,
                                "IEM_Id", iem.IEM_Id
                            );
                        iem.IEM_Id = 0;
                        break;
                }
            }
        }

        #endregion
    }
}
