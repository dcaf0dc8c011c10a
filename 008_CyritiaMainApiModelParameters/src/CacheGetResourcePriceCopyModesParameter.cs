/*
 * Carries two settable integer properties, OFF_Id and RPC_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourcePriceCopyModesParameter
    {
        public int OFF_Id { get; set; }
        public int RPC_Id { get; set; }
    }
}
