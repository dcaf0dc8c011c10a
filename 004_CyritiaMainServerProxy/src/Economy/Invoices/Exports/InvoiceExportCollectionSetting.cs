/*
 * Proxies invoice export collection settings. Each method wraps its arguments in a matching
 * InvoiceExportCollectionSetting-prefixed parameter and returns what the injected caller's
 * RestCall gives back for a route under "/EconomyInvoicesExportsInvoiceExportCollectionSetting/".
 * Besides the editor calls for create, search, fetch, save, activation, default, ordering and
 * deletion, two calls pair the setting id ICS_Id with an export id IES_Id. SaveExport sends a
 * Checked flag and returns an int, and GetExports returns a DataSet. Every call carries OFF_Id,
 * and the calls on a single setting also carry ICS_Id.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.Exports
{
    public class InvoiceExportCollectionSetting : IEditorDataAccess, IInvoiceExportCollectionSetting
    {
        /// <summary>
        /// The only field, and every method uses it; the class keeps no other state between calls.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public InvoiceExportCollectionSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public global::Cyritia.Main.Model.InvoiceExportCollectionSetting GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<global::Cyritia.Main.Model.InvoiceExportCollectionSetting>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/GetNew/", new InvoiceExportCollectionSettingGetNewParameter
            {
                OFF_Id = OFF_Id
            });
        }

        /// <summary>
        /// activeOnly goes out unchanged, and the list RestCall returns is passed back as given.
        /// </summary>
        public List<global::Cyritia.Main.Model.InvoiceExportCollectionSetting> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<global::Cyritia.Main.Model.InvoiceExportCollectionSetting>>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/Search/", new InvoiceExportCollectionSettingSearchParameter
            {
                OFF_Id = OFF_Id
                , activeOnly = activeOnly
            });
        }

        /// <summary>
        /// The flag is named isActive here, unlike EUx_Active in the economic-unit proxies, and the
        /// parameter property uses that same name.
        /// </summary>
        public bool SetActive(int OFF_Id, int ICS_Id, bool isActive)
        {
            return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/SetActive/", new InvoiceExportCollectionSettingSetActiveParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
                , isActive = isActive
            });
        }

        /// <summary>
        /// Returns a bool, whereas the economic-unit proxies' SetDefault returns a list, so code
        /// written against one cannot assume the other's result shape.
        /// </summary>
        public bool SetDefault(int OFF_Id, int ICS_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/SetDefault/", new InvoiceExportCollectionSettingSetDefaultParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
            });
        }

        public global::Cyritia.Main.Model.InvoiceExportCollectionSetting GetSingle(int OFF_Id, int ICS_Id)
        {
            return _callerBase.RestCall<global::Cyritia.Main.Model.InvoiceExportCollectionSetting>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/GetSingle/", new InvoiceExportCollectionSettingGetSingleParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
            });
        }

        /// <summary>
        /// The whole model is sent as mod, and the NoResult from RestCall is ignored.
        /// </summary>
        public void Save(global::Cyritia.Main.Model.InvoiceExportCollectionSetting mod)
        {
            _callerBase.RestCall<NoResult>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/Save/", new InvoiceExportCollectionSettingSaveParameter
            {
                mod = mod
            });
        }

        /// <summary>
        /// Sends OFF_Id, ICS_Id, IES_Id and Checked together and passes the int result straight
        /// back; the route decides what that number means.
        /// </summary>
        public int SaveExport(int OFF_Id, int ICS_Id, int IES_Id, bool Checked)
        {
            return _callerBase.RestCall<int>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/SaveExport/", new InvoiceExportCollectionSettingSaveExportParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
                , IES_Id = IES_Id
                , Checked = Checked
            });
        }

        /// <summary>
        /// Returns a System.Data DataSet rather than a typed model, so callers read tables and
        /// columns by name and the compiler cannot check their shape.
        /// </summary>
        public DataSet GetExports(int OFF_Id, int ICS_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/GetExports/", new InvoiceExportCollectionSettingGetExportsParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
            });
        }

        /// <summary>
        /// Uses the same OFF_Id and ICS_Id pair as Delete but a separate route; calling it does not
        /// delete anything by itself in this class.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int ICS_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/CheckDelete/", new InvoiceExportCollectionSettingCheckDeleteParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
            });
        }

        public bool Delete(int OFF_Id, int ICS_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/Delete/", new InvoiceExportCollectionSettingDeleteParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
            });
        }

        /// <summary>
        /// Moves the one setting named by ICS_Id, while ChangeOrderAlpha below sends no setting id,
        /// only OFF_Id and falling.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int ICS_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/ChangeOrder/", new InvoiceExportCollectionSettingChangeOrderParameter
            {
                OFF_Id = OFF_Id
                , ICS_Id = ICS_Id
                , Up = Up
            });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExportCollectionSetting/ChangeOrderAlpha/", new InvoiceExportCollectionSettingChangeOrderAlphaParameter
            {
                OFF_Id = OFF_Id
                , falling = falling
            });
        }

    }
}
