/*
 * Carries three settable integer properties, OFF_Id, RPS_Id and ORP_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOfficeResourcePricingsParameter
    {
        public int OFF_Id { get; set; }
        public int RPS_Id { get; set; }
        public int ORP_Id { get; set; }
    }
}
