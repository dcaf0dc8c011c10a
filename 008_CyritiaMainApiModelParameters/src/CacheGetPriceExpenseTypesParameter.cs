/*
 * Carries an OFF_Id integer plus a PET_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceExpenseTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PET_Ids { get; set; }
    }
}
