/*
 * Passes supplier bill export collection setting operations to ICallerBase.RestCall<T> under the
 * /EconomySupplierBillsExportsSupplierBillExportCollectionSetting/ path, one parameter object per
 * method. Records come back in two shapes. GetNew, Search, GetSingle and Save work with typed
 * Model.SupplierBillExportCollectionSetting objects, while GetAll, GetAllSingle and GetExports
 * return untyped DataSets. The caller passed to the constructor is the only state and is shared by
 * every method.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports
{
    /// <summary>
    /// Serves both IEditorDataAccess and ISupplierBillExportCollectionSetting through the same
    /// delegating methods, with nothing done between taking the arguments and calling RestCall.
    /// </summary>
    public class SupplierBillExportCollectionSetting : IEditorDataAccess, ISupplierBillExportCollectionSetting
    {
        /// <summary>
        /// Never reassigned after construction, so every call goes through the same caller.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public SupplierBillExportCollectionSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Written as Model.SupplierBillExportCollectionSetting because the bare name would resolve
        /// to this proxy class; every model reference in the file needs the same qualification.
        /// </summary>
        public Model.SupplierBillExportCollectionSetting GetNew(Int32 OFF_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillExportCollectionSetting>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/GetNew/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingGetNewParameter()
            {
                OFF_Id = OFF_Id,
            });
        }

        /// <summary>
        /// Typed counterpart of GetAll: it takes the same OFF_Id and ShowInactive arguments but
        /// returns a list of models instead of a DataSet.
        /// </summary>
        public List<Model.SupplierBillExportCollectionSetting> Search(Int32 OFF_Id, Boolean ShowInactive)
        {
            return _callerBase.RestCall<List<Model.SupplierBillExportCollectionSetting>>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/Search/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingSearchParameter()
            {
                OFF_Id = OFF_Id,
                ShowInactive = ShowInactive,
            });
        }

        public Model.SupplierBillExportCollectionSetting GetSingle(Int32 OFF_Id, Int32 SCS_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillExportCollectionSetting>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                SCS_Id = SCS_Id,
            });
        }

        /// <summary>
        /// The only method here without an OFF_Id argument, since the whole model travels in mod.
        /// The result is requested as NoResult and discarded, so failure can only show up as an
        /// exception from RestCall.
        /// </summary>
        public void Save(Model.SupplierBillExportCollectionSetting mod)
        {
            _callerBase.RestCall<NoResult>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingSaveParameter()
            {
                mod = mod,
            });
        }

        /// <summary>
        /// SCS_Active carries the target state, so true and false share one path.
        /// </summary>
        public Boolean SetActive(Int32 OFF_Id, Int32 SCS_Id, Boolean SCS_Active)
        {
            return _callerBase.RestCall<Boolean>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/SetActive/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingSetActiveParameter()
            {
                OFF_Id = OFF_Id,
                SCS_Id = SCS_Id,
                SCS_Active = SCS_Active,
            });
        }

        /// <summary>
        /// Only reports a Boolean. Delete does not call it first, so callers wanting the check must
        /// call it themselves.
        /// </summary>
        public Boolean CheckDelete(Int32 OFF_Id, Int32 SCS_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/CheckDelete/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingCheckDeleteParameter()
            {
                OFF_Id = OFF_Id,
                SCS_Id = SCS_Id,
            });
        }

        public Boolean Delete(Int32 OFF_Id, Int32 SCS_Id)
        {
            return _callerBase.RestCall<Boolean>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/Delete/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingDeleteParameter()
            {
                OFF_Id = OFF_Id,
                SCS_Id = SCS_Id,
            });
        }

        public Boolean ChangeOrder(Int32 OFF_Id, Int32 SCS_Id, Boolean Up)
        {
            return _callerBase.RestCall<Boolean>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/ChangeOrder/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingChangeOrderParameter()
            {
                OFF_Id = OFF_Id,
                SCS_Id = SCS_Id,
                Up = Up,
            });
        }

        /// <summary>
        /// Sends falling with OFF_Id so the caller chooses the direction of this reordering;
        /// Agreement's ChangeOrderAlpha has no such flag.
        /// </summary>
        public Boolean ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
        {
            return _callerBase.RestCall<Boolean>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/ChangeOrderAlpha/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingChangeOrderAlphaParameter()
            {
                OFF_Id = OFF_Id,
                falling = falling,
            });
        }

        public DataSet GetAll(Int32 OFF_Id, Boolean ShowInactive)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/GetAll/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingGetAllParameter()
            {
                OFF_Id = OFF_Id,
                ShowInactive = ShowInactive,
            });
        }

        /// <summary>
        /// Returns a DataSet for one SCS_Id, where GetSingle returns the same key's record as a
        /// typed model.
        /// </summary>
        public DataSet GetAllSingle(Int32 OFF_Id, Int32 SCS_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/GetAllSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingGetAllSingleParameter()
            {
                OFF_Id = OFF_Id,
                SCS_Id = SCS_Id,
            });
        }

        public DataSet GetExports(Int32 OFF_Id, Int32 SCS_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/GetExports/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingGetExportsParameter()
            {
                OFF_Id = OFF_Id,
                SCS_Id = SCS_Id,
            });
        }

        /// <summary>
        /// Checked is forwarded as given, so one path handles both states for the pair SEC_SCS_Id
        /// and SEC_SES_Id; the Int32 result is RestCall's.
        /// </summary>
        public Int32 SaveExportDs(Int32 OFF_Id, Int32 SEC_SCS_Id, Int32 SEC_SES_Id, Boolean Checked)
        {
            return _callerBase.RestCall<Int32>("/EconomySupplierBillsExportsSupplierBillExportCollectionSetting/SaveExportDs/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCollectionSettingSaveExportDsParameter()
            {
                OFF_Id = OFF_Id,
                SEC_SCS_Id = SEC_SCS_Id,
                SEC_SES_Id = SEC_SES_Id,
                Checked = Checked,
            });
        }
    }
}
