/*
 * Carries an OFF_Id integer plus an ACC_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAccountsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ACC_Ids { get; set; }
    }
}
