/*
 * Carries an int OFF_Id plus two lists, TCO_Ids and TAR_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTariffsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? TCO_Ids { get; set; }
        public List<int>? TAR_Ids { get; set; }
    }
}
