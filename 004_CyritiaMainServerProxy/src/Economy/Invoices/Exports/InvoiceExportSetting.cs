/*
 * Reads invoice export settings as DataSets. Both methods branch on LocalCall: when it is true
 * they call the matching method on the in-process server object, and when it is false they send a
 * typed parameter object to a REST route built from the namespace path and the method name.
 */
using System.Data;

using Cyritia.Main.Server;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;
using Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.Exports;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.Exports
{
    public class InvoiceExportSetting : CallerBase, IInvoiceExportSetting
    {
        /// <summary>
        /// Typed view of the base class's server object; only the local branches read it, so
        /// remote-only use never performs the cast.
        /// </summary>
        private Cyritia.Main.Server.Economy.Invoices.Exports.InvoiceExportSetting ServerReference => (Cyritia.Main.Server.Economy.Invoices.Exports.InvoiceExportSetting)UntypedServerReference;

        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.Invoices.Exports.InvoiceExportSetting(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// ShowInactive is forwarded unchanged on both paths, so any filtering of inactive rows
        /// happens behind this proxy.
        /// </summary>
        public DataSet GetAll(int OFF_Id, bool ShowInactive)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, ShowInactive);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesExportsInvoiceExportSetting/GetAll/",
                    new InvoiceExportSettingGetAllParameter()
                    {
                        OFF_Id = OFF_Id,
                        ShowInactive = ShowInactive
                    }
                );
            }
        }

        /// <summary>
        /// Uses the same dispatch as GetAll, keyed by ICS_Id instead of the ShowInactive flag.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int ICS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, ICS_Id);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesExportsInvoiceExportSetting/GetAllSingle/",
                    new InvoiceExportSettingGetAllSingleParameter()
                    {
                        OFF_Id = OFF_Id,
                        ICS_Id = ICS_Id
                    }
                );
            }
        }
    }
}
