/*
 * Wraps one PredefinedBillAddition in mod together with a separate USR_Id int.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionSaveWithUSRIdParameter
    {
        public PredefinedBillAddition mod { get; set; }
        public int USR_Id { get; set; }
    }
}
