/*
 * Carries two ints, OFF_Id and a single TCG_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTripCostGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int TCG_Id { get; set; }
    }
}
