/*
 * Manages delivery options together with two child collections, routing attributes and price
 * service type links, through stored procedures on the injected IDatabaseAccess. GetSingle
 * assembles an option from three result tables. Save writes the option first so its id can be
 * stamped on every child before the children are written. Routing attributes go through
 * RoutingAttributes.Save as one batch, while price service type links are saved or deleted one at
 * a time by SaveAction. SetDefault and Search return lists built by FillModelList.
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
    /// GetNew, Search and GetSingle require ReadOnly access, CheckDelete and Delete require Full,
    /// and all other public methods require ReadWrite.
    /// </summary>
    public class DeliveryOption : IEditorDataAccess, IDeliveryOption, IDatabaseAccesssProperty
    {
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        private readonly IDatabaseAccess _databaseAccess;

        public DeliveryOption(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadOnly)]
        public Model.DeliveryOption GetNew(int OFF_Id)
        {
            // Builds the model in memory only, without a database call.
            return new Model.DeliveryOption
            {
                OFF_Id = OFF_Id
            };
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadWrite)]
        public List<Model.DeliveryOption> SetDefault(int OFF_Id, int DEO_Id)
        {
            // The returned rows are mapped like Search results, so the procedure's first table
            // must have the search-result shape.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_deo_set_default", "OFF_Id", OFF_Id, "DEO_Id", DEO_Id);
            return FillModelList(ds);
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadWrite)]
        public bool SetActive(int OFF_Id, int DEO_Id, bool DEO_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_deo_set_active", "OFF_Id", OFF_Id, "DEO_Id", DEO_Id, "DEO_Active", DEO_Active);
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.Full)]
        public bool CheckDelete(int OFF_Id, int DEO_Id)
        {
            // Returns true only when the scalar from the check procedure, converted by
            // Util.CheckForNullInteger, equals 0.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_deo_check_delete", "OFF_Id", OFF_Id, "DEO_Id", DEO_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.Full)]
        public bool Delete(int OFF_Id, int DEO_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_deo_delete", "OFF_Id", OFF_Id, "DEO_Id", DEO_Id);
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrder(int OFF_Id, int DEO_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_deo_change_order", "OFF_Id", OFF_Id, "DEO_Id", DEO_Id, "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // The falling flag is passed to the procedure as its Falling parameter.
            return _databaseAccess.ExecuteNonQuery("k2_deo_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadOnly)]
        public List<Model.DeliveryOption> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_deo_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Only the first table is read, each row through LoadAsSearchResult, and an empty table
        /// gives an empty list.
        /// </summary>
        private static List<Model.DeliveryOption> FillModelList(DataSet ds)
        {
            List<Model.DeliveryOption> resultList = new List<Model.DeliveryOption>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.DeliveryOption();
                mod.LoadAsSearchResult(dr);
                resultList.Add(mod);
            }
            return resultList;
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadOnly)]
        public Model.DeliveryOption GetSingle(int OFF_Id, int DEO_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_deo_get_single", "OFF_Id", OFF_Id, "DEO_Id", DEO_Id);

            Model.DeliveryOption mod = new();

            // For id 0, the rows of the first table are ignored and only OFF_Id is set on the
            // model.
            if (DEO_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // For an existing id, the first table must contain at least one row, because
                // Rows[0] throws on an empty table.
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // The second and third tables are read for both new and existing options. The
            // procedure must therefore return all three tables even when DEO_Id is 0, or these
            // lookups throw.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var ra = new RoutingAttribute();
                ra.Load(dr);
                mod.RoutingAttributes.Add(ra);
            }

            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                var psdo = new PriceServiceTypeDeliveryOption();
                psdo.Load(dr);
                mod.PriceServiceTypeDeliveryOptions.Add(psdo);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.DeliveryOptions, ACL_AccessLevel.ReadWrite)]
        [ReferenceIdValue]
        public void Save(Model.DeliveryOption mod)
        {
            // The int cast requires the procedure to return an integer. The returned value
            // replaces DEO_Id, so children saved below see the option's new id.
            mod.DEO_Id = (int)_databaseAccess.ExecuteScalar("k2_deo_save",
                "OFF_Id", mod.OFF_Id,
                "DEO_Id", mod.DEO_Id,
                "DEO_Name", mod.DEO_Name,
                "DEO_InternetName", mod.DEO_InternetName,
                "DEO_Code", mod.DEO_Code,
                "DEO_AvailableForOrder", mod.DEO_AvailableForOrder,
                "DEO_AvailableForVehicle", mod.DEO_AvailableForVehicle,
                "DEO_AvailableForEmployee", mod.DEO_AvailableForEmployee,
                "DEO_AvailableForSubcontractor", mod.DEO_AvailableForSubcontractor,
                "DEO_AvailableForDispatch", mod.DEO_AvailableForDispatch,
                "DEO_AvailInternet", mod.DEO_AvailInternet,
                "DEO_AvailableForRouteOptimization", mod.DEO_AvailableForRouteOptimization,
                "DEO_ExpectsCompletion", mod.DEO_ExpectsCompletion,
                "DEO_SetReadyForInvoicingOnCompletion", mod.DEO_SetReadyForInvoicingOnCompletion,
                "DEO_Foreground", mod.DEO_Foreground,
                "DEO_Background", mod.DEO_Background,
                "DEO_Descr", mod.DEO_Descr);

            // Both OFF_Id and RAT_DEO_Id are set on every attribute before the batch save. For
            // example, a new option saved with DEO_Id 0 that comes back as 12 gives each attribute
            // RAT_DEO_Id 12 and the option's OFF_Id.
            var ra = new RoutingAttributes(_databaseAccess);
            foreach (RoutingAttribute rat in mod.RoutingAttributes)
            {
                rat.OFF_Id = mod.OFF_Id;
                rat.RAT_DEO_Id = mod.DEO_Id;
            }
            ra.Save(mod.RoutingAttributes);

            // Price service type links only receive PSD_DEO_Id; their own OFF_Id is sent as it
            // already is.
            foreach (PriceServiceTypeDeliveryOption psdo in mod.PriceServiceTypeDeliveryOptions)
            {
                psdo.PSD_DEO_Id = mod.DEO_Id;
                // Only the Save and Delete actions call the database; links with any other
                // SaveAction are skipped.
                switch (psdo.SaveAction)
                {
                    case Model.ModelBase.SaveActions.Save:
                        // The generated or existing id returned by the procedure is written back
                        // into PSD_Id.
                        psdo.PSD_Id = (int)_databaseAccess.ExecuteScalar("k2_deo_save_price_service_type_delivery_option",
                            "OFF_Id", psdo.OFF_Id,
                            "PSD_Id", psdo.PSD_Id,
                            "PSD_DEO_Id", psdo.PSD_DEO_Id,
                            "PSD_PST_Id", psdo.PSD_PST_Id);
                        break;
                    case Model.ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_deo_delete_price_service_type_delivery_option", "OFF_Id", psdo.OFF_Id, "PSD_Id", psdo.PSD_Id);
                        // Resetting PSD_Id to 0 means the in-memory link no longer holds the id of
                        // the deleted row.
                        psdo.PSD_Id = 0;
                        break;
                }
            }
        }

    }
}
