/*
 * Reads and writes hub records for an office through named stored procedures on the injected
 * IDatabaseAccess, passing parameters as alternating name and value arguments. Listing calls
 * return DataSets that FillModelList turns into hub models row by row, while GetSingle hands the
 * whole DataSet to the model's Load. Save writes the hub first and keeps the id the procedure
 * returns. It then uses that id to store opening hours and register attachments, so children of a
 * new hub are attached to the id just assigned. GetNew prefills the country from a separate
 * per-office lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Server.Registers
{
    public class Hub : IEditorDataAccess, IHub, IDatabaseAccesssProperty
    {
        /// <summary>
        /// This is the class's only field, so calls share no other state and each method stands
        /// alone.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Hub(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Returns the COU_Id column of the first row of the first table, or 0 when
        /// Util.DataSetEmpty reports no data, so callers see 0 as no country. For example, a single
        /// returned row with COU_Id 44 gives 44. The (int) cast throws if that column holds DBNull.
        /// </summary>
        private int GetDefaultCountryForOffice(int OFF_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_hub_get_default",
                "OFF_Id", OFF_Id);

            if (!Util.DataSetEmpty(ds))
            {
                return (int)ds.Tables[0].Rows[0]["COU_Id"];
            }

            return 0;
        }

        /// <summary>
        /// Builds an unsaved hub for the office, with HUB_Id left at its default and the country
        /// taken from GetDefaultCountryForOffice. Apart from that lookup, nothing is read or
        /// written.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Terminal)]
        public Cyritia.Main.Model.Hub GetNew(int OFF_Id)
        {
            var model = new Cyritia.Main.Model.Hub
            {
                OFF_Id = OFF_Id,
                HUB_COU_Id = GetDefaultCountryForOffice(OFF_Id)
            };

            return model;
        }

        /// <summary>
        /// The set-default procedure returns the office's hubs in the same call, and FillModelList
        /// maps that result set, so the caller can refresh its list without a second query.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Terminal, ACL_AccessLevel.Read)]
        public List<Cyritia.Main.Model.Hub> SetDefault(int OFF_Id, int HUB_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_hub_set_default",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id);

            return FillModelList(ds);
        }

        /// <summary>
        /// The flag is forwarded unchanged, so false deactivates the hub. The result is whatever
        /// ExecuteNonQuery reports.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Terminal)]
        public bool SetActive(int OFF_Id, int HUB_Id, bool HUB_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_hub_set_active",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id,
                "HUB_Active", HUB_Active);
        }

        /// <summary>
        /// Returns true only when the check procedure's scalar, after Util.CheckForNullInteger,
        /// equals 0. A result of 2, for example, gives false. Delete does not call this, so a
        /// caller that wants the check must run it first.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Hub, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int HUB_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_hub_check_delete",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.Hub, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int HUB_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_hub_delete",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id);
        }

        /// <summary>
        /// Up picks the direction of a one-step move. The procedure itself changes the stored
        /// order.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Hub, ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int HUB_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_hub_change_order",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id,
                "Up", Up);
        }

        /// <summary>
        /// Falling is passed to the procedure as the Falling parameter to choose the direction of
        /// the alphabetical re-sort for the whole office.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Hub, ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery("k2_hub_change_order_alpha",
                "OFF_Id", OFF_Id,
                "Falling", falling);
        }

        /// <summary>
        /// Filtering by activeOnly happens inside the procedure, which receives it as a parameter.
        /// This method only maps the rows that come back.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Terminal)]
        public List<Cyritia.Main.Model.Hub> Search(int OFF_Id, bool activeOnly)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_hub_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table and creates one model per row through LoadAsSearchResult. An
        /// empty table yields an empty list. Both SetDefault and Search use this mapping.
        /// </summary>
        static List<Cyritia.Main.Model.Hub> FillModelList(DataSet ds)
        {
            var modelList = new List<Cyritia.Main.Model.Hub>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var model = new Cyritia.Main.Model.Hub();
                model.LoadAsSearchResult(row);

                modelList.Add(model);
            }

            return modelList;
        }

        [MethodAccess(AOB_AccessObject.Terminal)]
        public Cyritia.Main.Model.Hub GetSingle(int OFF_Id, int HUB_Id)
        {
            // An id of 0 marks a hub that has not been saved and has no row to load. Blank hubs
            // come from GetNew instead.
            if (HUB_Id == 0)
            {
                throw new System.ArgumentException("HUB_Id must not be 0 for GetSingle. Use GetNew for new hubs.", nameof(HUB_Id));
            }

            var ds = _databaseAccess.ExecuteDataSet("k2_hub_get_single",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id);

            // An unknown id raises an exception here instead of being passed on to Load with no
            // rows.
            if (ds.Tables[0].Rows.Count == 0)
            {
                throw new InvalidOperationException($"No hub found with Id {HUB_Id}");
            }

            var hub = new Cyritia.Main.Model.Hub();
            // Unlike the search path, Load receives the whole DataSet rather than a single row.
            hub.Load(ds);

            return hub;
        }

        [MethodAccess(AOB_AccessObject.Terminal, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.Hub mod)
        {
            // The returned scalar is cast to int and stored as mod.HUB_Id before any child row is
            // written. This order matters because the opening hour and attachment saves below read
            // mod.HUB_Id. A null scalar would make the cast throw before any child is touched.
            mod.HUB_Id = (int)_databaseAccess.ExecuteScalar("k2_hub_save",
                "OFF_Id", mod.OFF_Id,
                "HUB_Id", mod.HUB_Id,
                "HUB_COU_Id", mod.HUB_COU_Id,
                "HUB_TAX_Id", mod.HUB_TAX_Id,
                "HUB_IOS_Id", mod.HUB_IOS_Id,
                "HUB_USR_Id", mod.HUB_USR_Id,
                "HUB_HUB_Id_MainHub", mod.HUB_HUB_Id_MainHub,
                "HUB_SCO_Id", mod.HUB_SCO_Id,
                "HUB_REG_Id_AutoDispatch", mod.HUB_REG_Id_AutoDispatch,
                "HUB_APA_Id", mod.HUB_APA_Id,
                "HUB_AvailInternet", mod.HUB_AvailInternet,
                "HUB_AvailableInMobileDevice", mod.HUB_AvailableInMobileDevice,
                "HUB_AvailableInTerminalApp", mod.HUB_AvailableInTerminalApp,
                "HUB_MainHub", mod.HUB_MainHub,
                "HUB_SharingPoints", mod.HUB_SharingPoints,
                "HUB_HandlingTimeMinutes", mod.HUB_HandlingTimeMinutes,
                "HUB_ManualSplitSharingFactor", mod.HUB_ManualSplitSharingFactor,
                "HUB_Name", mod.HUB_Name,
                "HUB_Code", mod.HUB_Code,
                "HUB_Owner", mod.HUB_Owner,
                "HUB_OwnerCode", mod.HUB_OwnerCode,
                "HUB_ContactPerson", mod.HUB_ContactPerson,
                "HUB_Phone", mod.HUB_Phone,
                "HUB_Fax", mod.HUB_Fax,
                "HUB_EmailAddress", mod.HUB_EmailAddress,
                "HUB_ContactPerson2", mod.HUB_ContactPerson2,
                "HUB_Phone2", mod.HUB_Phone2,
                "HUB_Fax2", mod.HUB_Fax2,
                "HUB_EmailAddress2", mod.HUB_EmailAddress2,
                "HUB_AddrLine1", mod.HUB_AddrLine1,
                "HUB_AddrLine2", mod.HUB_AddrLine2,
                "HUB_AddrLine3", mod.HUB_AddrLine3,
                "HUB_Info", mod.HUB_Info,
                "HUB_Company", mod.HUB_Company,
                "HUB_Street", mod.HUB_Street,
                "HUB_StreetNo", mod.HUB_StreetNo,
                "HUB_ZipCode", mod.HUB_ZipCode,
                "HUB_City", mod.HUB_City,
                "HUB_State", mod.HUB_State,
                "HUB_Text", mod.HUB_Text,
                "HUB_Username", mod.HUB_Username,
                "HUB_NotificationEmailAddress", mod.HUB_NotificationEmailAddress,
                "HUB_NotificationPhone", mod.HUB_NotificationPhone,
                "HUB_TerminalSettingsXML", mod.HUB_TerminalSettingsXML,
                "HUB_UseCustomTerminalSettings", mod.HUB_UseCustomTerminalSettings,
                "HUB_SendArrivalNotificationsEmail", mod.HUB_SendArrivalNotificationsEmail,
                "HUB_SendArrivalNotificationsSMS", mod.HUB_SendArrivalNotificationsSMS,
                "HUB_SendDepartureNotificationsEmail", mod.HUB_SendDepartureNotificationsEmail,
                "HUB_SendDepartureNotificationsSMS", mod.HUB_SendDepartureNotificationsSMS,
                "HUB_ResourcePricing", mod.HUB_ResourcePricing,
                "HUB_SameDriverAfterSplittingOrAssigning", mod.HUB_SameDriverAfterSplittingOrAssigning,
                "HUB_SameVehicleAfterSplittingOrAssigning", mod.HUB_SameVehicleAfterSplittingOrAssigning,
                "HUB_SameTrailerAfterSplittingOrAssigning", mod.HUB_SameTrailerAfterSplittingOrAssigning,
                "HUB_SameSubcontractorAfterSplittingOrAssigning", mod.HUB_SameSubcontractorAfterSplittingOrAssigning,
                "HUB_UseManualSplitSharingFactor", mod.HUB_UseManualSplitSharingFactor,
                "HUB_SplitShipments", mod.HUB_SplitShipments,
                "HUB_ServiceTimeFirstStopSeconds", mod.HUB_ServiceTimeFirstStopSeconds,
                "HUB_ServiceTimeAdditionalStopSeconds", mod.HUB_ServiceTimeAdditionalStopSeconds,
                "HUB_Longitude", mod.HUB_Longitude,
                "HUB_Latitude", mod.HUB_Latitude,
                "HUB_ForcePODOnArrival", mod.HUB_ForcePODOnArrival,
                "HUB_OptionalPODOnArrival", mod.HUB_OptionalPODOnArrival
                );

            // Each opening hour is handled according to its SaveAction, in list order. An unknown
            // action throws partway through, and rows handled before it stay written.
            foreach (var h in mod.HubOpeningHours)
            {
                switch (h.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The returned id is stored back on the opening hour, so a new row leaves
                        // with its assigned id. The weekday id goes through NullIfZeroOrEmpty
                        // rather than being sent raw.
                        h.HOH_Id = (int)_databaseAccess.ExecuteScalar("k2_hub_save_opening_hour",
                            "OFF_Id", mod.OFF_Id,
                            "HUB_Id", mod.HUB_Id,
                            "HOH_Id", h.HOH_Id,
                            "HOH_WDY_Id", _databaseAccess.NullIfZeroOrEmpty(h.HOH_WDY_Id),
                            "HOH_OffTime", h.HOH_OffTime,
                            "HOH_Open", h.HOH_Open,
                            "HOH_Close", h.HOH_Close,
                            "HOH_LunchStart", h.HOH_LunchStart,
                            "HOH_LunchEnd", h.HOH_LunchEnd
                        );
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_hub_delete_opening_hour",
                            "OFF_Id", h.OFF_Id,
                            "HOH_Id", h.HOH_Id
                        );
                        // Clearing the id after the delete stops the object from still pointing at
                        // the removed row.
                        h.HOH_Id = 0;
                        break;
                    case ModelBase.SaveActions.Nothing:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Skips the attachment save entirely, including creating the RegisterAttachment
            // helper, when every attachment's action is Nothing.
            if (mod.RegisterAttachments.Any(x => x.SaveAction != ModelBase.SaveActions.Nothing))
            {
                // The helper gets the same IDatabaseAccess instance, so attachments go through the
                // same database access as the hub.
                var rO = new RegisterAttachment(_databaseAccess);

                // Every attachment, including those with action Nothing, is stamped with the
                // current hub id. This makes attachments added to a new hub point at the id
                // assigned above.
                mod.RegisterAttachments.ForEach(x => x.REA_HUB_Id = mod.HUB_Id);
                rO.Save(mod.RegisterAttachments);
            }
        }

        /// <summary>
        /// Returns the export procedure's DataSet for the office unchanged, with no mapping to
        /// models.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Hub, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Driver, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_VehicleGroups, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Vehicles, ACL_AccessLevel.Read)]
        public DataSet GetAllForExcelExport(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_hub_get_all_for_excel_export",
                "OFF_Id", OFF_Id);
        }
    }
}
