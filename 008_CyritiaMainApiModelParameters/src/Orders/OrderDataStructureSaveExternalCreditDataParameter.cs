/*
 * Wraps a single ExternalCreditData model, which is null until assigned, and has no OFF_Id of its
 * own.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveExternalCreditDataParameter
    {
        public ExternalCreditData model { get; set; }
    }
}
