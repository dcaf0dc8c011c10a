/*
 * Lists, saves and deletes correction limit rows, each call passing the whole row model along with
 * OFF_Id.
 */
using System.Collections.Generic;

using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceCorrectionLimit
    {
        IEnumerable<CorrectionLimitRowModel> GetAllRows(int OFF_Id);
        bool Save(int OFF_Id, CorrectionLimitRowModel row);
        bool Delete(int OFF_Id, CorrectionLimitRowModel row);
    }
}
