/*
 * Carries two ints, OFF_Id and a single RLO_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourceLoansParameter
    {
        public int OFF_Id { get; set; }
        public int RLO_Id { get; set; }
    }
}
