/*
 * Holds OFF_Id and an optional PCO_Id that defaults to null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCollectionMembersParameter
    {
        public int OFF_Id { get; set; }
        public int? PCO_Id { get; set; }

    }
}
