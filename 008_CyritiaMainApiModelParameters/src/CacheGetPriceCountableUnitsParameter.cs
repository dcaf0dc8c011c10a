/*
 * Carries an OFF_Id integer plus a PCU_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCountableUnitsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PCU_Ids { get; set; }
    }
}
