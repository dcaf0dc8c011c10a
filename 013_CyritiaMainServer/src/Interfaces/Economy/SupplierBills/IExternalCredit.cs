/*
 * Declares a DataSet read of ECD_Id records in a DateTime range, filtered by matched and unmatched
 * flags, and deletion by ECD_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface IExternalCredit
    {
        DataSet GetAll(int OFF_Id, System.DateTime DateFrom, System.DateTime DateTo, bool Matched, bool Unmatched);
        bool Delete(int OFF_Id, int ECD_Id);
    }
}
