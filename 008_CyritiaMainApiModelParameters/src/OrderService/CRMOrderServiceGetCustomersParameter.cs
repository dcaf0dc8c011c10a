
/*
 * Carries a single OFF_Id int, which reads zero unless the caller sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService
{
    public class CRMOrderServiceGetCustomersParameter
    {
        public int OFF_Id { get; set; }
    }
}
