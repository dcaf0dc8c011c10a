/*
 * Wraps one PredefinedBillAddition in a property named model, not mod as in the other wrapper
 * parameters.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PredefinedBillAdditionSavePredefinedBillAdditionParameter
    {
        public PredefinedBillAddition model { get; set; }
    }
}
