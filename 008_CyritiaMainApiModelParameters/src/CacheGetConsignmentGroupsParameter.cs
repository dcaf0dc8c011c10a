/*
 * Holds OFF_Id and an optional CGR_Id that defaults to null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetConsignmentGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int? CGR_Id { get; set; }

    }
}
