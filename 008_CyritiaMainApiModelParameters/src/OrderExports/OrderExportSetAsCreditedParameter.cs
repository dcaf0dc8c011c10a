/*
 * Holds RCU_Id and OFF_Id as settable ints, each zero when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
    public class OrderExportSetAsCreditedParameter
    {
        public int RCU_Id { get; set; }
        public int OFF_Id { get; set; }
    }
}
