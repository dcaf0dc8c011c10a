/*
 * Carries two ints, OFF_Id and a single TCO_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTariffCollectionsParameter
    {
        public int OFF_Id { get; set; }
        public int TCO_Id { get; set; }
    }
}
