/*
 * Loads, saves and deletes correction-limit rows by forwarding to routes under
 * /EconomyInvoicesInvoiceCorrectionLimit/ through the injected ICallerBase. Rows travel as whole
 * CorrectionLimitRowModel objects. GetAllRows returns them as an IEnumerable for one OFF_Id, and
 * Save and Delete each take one row and return the bool the call produces.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
    public class InvoiceCorrectionLimit : IInvoiceCorrectionLimit
    {
        private readonly ICallerBase _callerBase;

        public InvoiceCorrectionLimit(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        
        public IEnumerable<CorrectionLimitRowModel> GetAllRows(int OFF_Id)
        {
            var restResult = _callerBase.RestCall<IEnumerable<CorrectionLimitRowModel>>("/EconomyInvoicesInvoiceCorrectionLimit/GetAllRows/",
                new InvoiceCorrectionLimitGetAllRowsParameter
                {
OFF_Id = OFF_Id
                });
            return restResult;
        }

        public bool Save(int OFF_Id, CorrectionLimitRowModel row)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceCorrectionLimit/Save/",
                new InvoiceCorrectionLimitSaveParameter
                {
OFF_Id = OFF_Id, row = row
                });
            return restResult;
        }

        /// <summary>
        /// Delete receives the complete row rather than an id, so which fields identify the row is
        /// decided outside this class.
        /// </summary>
        public bool Delete(int OFF_Id, CorrectionLimitRowModel row)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceCorrectionLimit/Delete/",
                new InvoiceCorrectionLimitDeleteParameter
                {
OFF_Id = OFF_Id, row = row
                });
            return restResult;
        }
    }
}
