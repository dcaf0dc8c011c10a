/*
 * Carries three settable integer properties, OFF_Id, SCO_Id and SDO_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSubcontractorDeliveryOptionsParameter
    {
        public int OFF_Id { get; set; }
        public int SCO_Id { get; set; }
        public int SDO_Id { get; set; }
    }
}
