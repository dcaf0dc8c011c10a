/*
 * Holds OFF_Id with optional CGR_Id and CGS_Id, both null when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetConsignmentGroupServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int? CGR_Id { get; set; }
        public int? CGS_Id { get; set; }

    }
}
