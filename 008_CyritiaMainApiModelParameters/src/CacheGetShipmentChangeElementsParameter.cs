/*
 * Carries two settable integer properties, OFF_Id and SCE_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetShipmentChangeElementsParameter
    {
        public int OFF_Id { get; set; }
        public int SCE_Id { get; set; }
    }
}
