/*
 * Fetches and records invoice export data through the injected caller. Each method packs its
 * arguments into a matching InvoicePeriodExport-prefixed parameter and returns RestCall's result
 * for a route under "/EconomyInvoicesExportsInvoicePeriodExport/". DataSet readers are keyed by
 * INP_Id, IRO_Id, IES_Id or INH_Id, and two list readers return InvoicePeriodExportInvoice rows,
 * one for invoices and one for reminders. A family of GetInvoiceInfo variants each calls its own
 * route for one invoice. Writers save a counter and log rows for invoice and reminder exports. No
 * state is held between calls, so any ordering of reading, counter updates and logging is left to
 * the caller.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.Exports
{
    public class InvoicePeriodExport : IInvoicePeriodExport
    {
        /// <summary>
        /// The only field, shared by every method below.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public InvoicePeriodExport(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The INH_Ids list is passed by reference, so one call covers many invoices, unlike the
        /// per-invoice GetInvoiceInfo calls further down.
        /// </summary>
        public DataSet GetInvoiceExports(int OFF_Id, List<int> INH_Ids)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceExports/", new InvoicePeriodExportGetInvoiceExportsParameter
            {
                OFF_Id = OFF_Id
                , INH_Ids = INH_Ids
            });
        }

        public DataSet GetInvoicePeriodExports(int OFF_Id, int INP_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoicePeriodExports/", new InvoicePeriodExportGetInvoicePeriodExportsParameter
            {
                OFF_Id = OFF_Id
                , INP_Id = INP_Id
            });
        }

        /// <summary>
        /// Same shape as GetInvoicePeriodExports above, with IRO_Id in place of INP_Id and a route
        /// of its own.
        /// </summary>
        public DataSet GetInvoiceReminderPeriodExports(int OFF_Id, int IRO_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceReminderPeriodExports/", new InvoicePeriodExportGetInvoiceReminderPeriodExportsParameter
            {
                OFF_Id = OFF_Id
                , IRO_Id = IRO_Id
            });
        }

        public DataSet GetInvoiceExportData(int OFF_Id, int IES_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceExportData/", new InvoicePeriodExportGetInvoiceExportDataParameter
            {
                OFF_Id = OFF_Id
                , IES_Id = IES_Id
            });
        }

        /// <summary>
        /// Sends a list INH_Ids together with a single INP_Id and an IES_Id; all five values go out
        /// together, and the route decides how they combine.
        /// </summary>
        public List<InvoicePeriodExportInvoice> GetInvoiceExportPeriodInvoices(int OFF_Id, List<int> INH_Ids, int INP_Id, int IES_Id, bool exportAlreadyExported)
        {
            return _callerBase.RestCall<List<InvoicePeriodExportInvoice>>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceExportPeriodInvoices/", new InvoicePeriodExportGetInvoiceExportPeriodInvoicesParameter
            {
                OFF_Id = OFF_Id
                , INH_Ids = INH_Ids
                , INP_Id = INP_Id
                , IES_Id = IES_Id
                , exportAlreadyExported = exportAlreadyExported
            });
        }

        /// <summary>
        /// Counterpart of the previous method, with IRE_Id and IRO_Id in place of INH_Ids and
        /// INP_Id, and it returns the same InvoicePeriodExportInvoice type.
        /// </summary>
        public List<InvoicePeriodExportInvoice> GetInvoiceReminderExportPeriodInvoices(int OFF_Id, int IRE_Id, int IRO_Id, int IES_Id, bool exportAlreadyExported)
        {
            return _callerBase.RestCall<List<InvoicePeriodExportInvoice>>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceReminderExportPeriodInvoices/", new InvoicePeriodExportGetInvoiceReminderExportPeriodInvoicesParameter
            {
                OFF_Id = OFF_Id
                , IRE_Id = IRE_Id
                , IRO_Id = IRO_Id
                , IES_Id = IES_Id
                , exportAlreadyExported = exportAlreadyExported
            });
        }

        /// <summary>
        /// IET_Id and IED_Counter are forwarded unchanged, and the bool comes back from RestCall as
        /// is.
        /// </summary>
        public bool SaveInvoiceExportCounter(int OFF_Id, int IET_Id, int IED_Counter)
        {
            return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoicePeriodExport/SaveInvoiceExportCounter/", new InvoicePeriodExportSaveInvoiceExportCounterParameter
            {
                OFF_Id = OFF_Id
                , IET_Id = IET_Id
                , IED_Counter = IED_Counter
            });
        }

        /// <summary>
        /// All eight arguments are copied one-to-one into same-named properties. IEL_LogTime goes
        /// in with no time-zone conversion here, and the int result is returned straight from
        /// RestCall.
        /// </summary>
        public int SaveInvoiceExportLog(int OFF_Id, int IEL_Id, int IEL_INP_Id, int IEL_INH_Id, int IEL_IES_Id, int IEL_USR_Id, int IEL_MPL_Id, DateTime IEL_LogTime)
        {
            return _callerBase.RestCall<int>("/EconomyInvoicesExportsInvoicePeriodExport/SaveInvoiceExportLog/", new InvoicePeriodExportSaveInvoiceExportLogParameter
            {
                OFF_Id = OFF_Id
                , IEL_Id = IEL_Id
                , IEL_INP_Id = IEL_INP_Id
                , IEL_INH_Id = IEL_INH_Id
                , IEL_IES_Id = IEL_IES_Id
                , IEL_USR_Id = IEL_USR_Id
                , IEL_MPL_Id = IEL_MPL_Id
                , IEL_LogTime = IEL_LogTime
            });
        }

        /// <summary>
        /// Mirrors SaveInvoiceExportLog field for field with the IRL prefix and its own parameter
        /// type and route, so a change to one log shape is not carried over to the other.
        /// </summary>
        public int SaveInvoiceReminderExportLog(int OFF_Id, int IRL_Id, int IRL_IRO_Id, int IRL_IRE_Id, int IRL_IES_Id, int IRL_USR_Id, int IRL_MPL_Id, DateTime IRL_LogTime)
        {
            return _callerBase.RestCall<int>("/EconomyInvoicesExportsInvoicePeriodExport/SaveInvoiceReminderExportLog/", new InvoicePeriodExportSaveInvoiceReminderExportLogParameter
            {
                OFF_Id = OFF_Id
                , IRL_Id = IRL_Id
                , IRL_IRO_Id = IRL_IRO_Id
                , IRL_IRE_Id = IRL_IRE_Id
                , IRL_IES_Id = IRL_IES_Id
                , IRL_USR_Id = IRL_USR_Id
                , IRL_MPL_Id = IRL_MPL_Id
                , IRL_LogTime = IRL_LogTime
            });
        }

        public DataSet GetPeriodInformation(int OFF_Id, int INP_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetPeriodInformation/", new InvoicePeriodExportGetPeriodInformationParameter
            {
                OFF_Id = OFF_Id
                , INP_Id = INP_Id
            });
        }

        /// <summary>
        /// Takes the same OFF_Id and INP_Id as GetPeriodInformation but calls a separate route.
        /// </summary>
        public DataSet GetPeriodAccount(int OFF_Id, int INP_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetPeriodAccount/", new InvoicePeriodExportGetPeriodAccountParameter
            {
                OFF_Id = OFF_Id
                , INP_Id = INP_Id
            });
        }

        /// <summary>
        /// This method and its suffixed variants below each call their own route with OFF_Id and
        /// INH_Id. For example, GetInvoiceInfo(5, 42) sends OFF_Id 5 and INH_Id 42 to
        /// "/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfo/", and the suffixed variants
        /// differ only in the route's last segment and parameter type.
        /// </summary>
        public DataSet GetInvoiceInfo(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfo/", new InvoicePeriodExportGetInvoiceInfoParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
            });
        }

        public DataSet GetInvoiceInfoCSV(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfoCSV/", new InvoicePeriodExportGetInvoiceInfoCSVParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
            });
        }

        public DataSet GetInvoiceInfoTalenom(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfoTalenom/", new InvoicePeriodExportGetInvoiceInfoTalenomParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
            });
        }

        /// <summary>
        /// One of the two info variants that also send IES_Id, so the route can tailor the result
        /// to an export id.
        /// </summary>
        public DataSet GetInvoiceInfoVismaBusiness(int OFF_Id, int INH_Id, int IES_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfoVismaBusiness/", new InvoicePeriodExportGetInvoiceInfoVismaBusinessParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
                , IES_Id = IES_Id
            });
        }

        public DataSet GetInvoiceInfoRaindance(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfoRaindance/", new InvoicePeriodExportGetInvoiceInfoRaindanceParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
            });
        }

        public DataSet GetInvoiceInfoSvea(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfoSvea/", new InvoicePeriodExportGetInvoiceInfoSveaParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
            });
        }

        public DataSet GetInvoiceInfoProjectSummary(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfoProjectSummary/", new InvoicePeriodExportGetInvoiceInfoProjectSummaryParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
            });
        }

        /// <summary>
        /// Also sends IES_Id, like the earlier variant; all other info variants send only OFF_Id
        /// and INH_Id.
        /// </summary>
        public DataSet GetInvoiceInfoSAP(int OFF_Id, int INH_Id, int IES_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetInvoiceInfoSAP/", new InvoicePeriodExportGetInvoiceInfoSAPParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
                , IES_Id = IES_Id
            });
        }

        /// <summary>
        /// The parameter property is ActiveOnly with a capital A, unlike activeOnly in the Search
        /// methods, and the initializer must use the exact property name.
        /// </summary>
        public DataSet GetEu1All(int OFF_Id, bool ActiveOnly)
        {
            return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoicePeriodExport/GetEu1All/", new InvoicePeriodExportGetEu1AllParameter
            {
                OFF_Id = OFF_Id
                , ActiveOnly = ActiveOnly
            });
        }

    }
}
