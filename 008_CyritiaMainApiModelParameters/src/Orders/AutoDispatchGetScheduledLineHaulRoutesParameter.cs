/*
 * Wraps OFF_Id alone, the same single field as the model variant.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AutoDispatchGetScheduledLineHaulRoutesParameter
    {
        public int OFF_Id { get; set; }
    }
}
