/*
 * Runs read-only lookups over archived invoices. Each of the four methods sends its filter in a
 * parameter object to a route under /EconomyInvoicesInvoiceArchive/ through the injected
 * ICallerBase and returns the resulting DataSet unchanged. The filters range from OFF_Id alone, to
 * a date range with IPT_Id, to a single INP_Id or one invoice number.
 */
using System;
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
    public class InvoiceArchive : IInvoiceArchive
    {
        private readonly ICallerBase _callerBase;

        public InvoiceArchive(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        
        public DataSet GetInvoicesAll(int OFF_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceArchive/GetInvoicesAll/",
                new InvoiceArchiveGetInvoicesAllParameter
                {
OFF_Id = OFF_Id
                });
            return restResult;
        }

        /// <summary>
        /// DateFrom and DateTo are DateTime values forwarded with any time part. This method does
        /// not check that DateFrom is not later than DateTo.
        /// </summary>
        public DataSet GetInvoicesBySearch(int OFF_Id, int IPT_Id, DateTime DateFrom, DateTime DateTo)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceArchive/GetInvoicesBySearch/",
                new InvoiceArchiveGetInvoicesBySearchParameter
                {
OFF_Id = OFF_Id, IPT_Id = IPT_Id, DateFrom = DateFrom, DateTo = DateTo
                });
            return restResult;
        }

        public DataSet GetInvoicesByPeriod(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceArchive/GetInvoicesByPeriod/",
                new InvoiceArchiveGetInvoicesByPeriodParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        /// <summary>
        /// InvoiceNumber is an int, so invoice numbers containing letters or leading zeros cannot
        /// be expressed through this method.
        /// </summary>
        public DataSet GetInvoicesSpecific(int OFF_Id, int InvoiceNumber)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceArchive/GetInvoicesSpecific/",
                new InvoiceArchiveGetInvoicesSpecificParameter
                {
OFF_Id = OFF_Id, InvoiceNumber = InvoiceNumber
                });
            return restResult;
        }
    }
}
